/*
 * Image usable as a block or context element; its type always serializes as "image", next to its
 * URL and alt text.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class ImageElement : IBlockElement, IContextElement
    {
        [JsonProperty("type")]
        public string Type => "image";

        [JsonProperty("image_url")]
        public string ImageUrl;

        [JsonProperty("alt_text")]
        public string AltText;
    }
}
