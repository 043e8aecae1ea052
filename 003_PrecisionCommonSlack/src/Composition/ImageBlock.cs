/*
 * Slack image layout block that points at ImageUrl; Title and BlockId are dropped when null, while
 * image_url and alt_text are always written.
 */
namespace Precision.Common.Slack.Composition;

using Newtonsoft.Json;

public class ImageBlock : ILayoutBlock
{
    [JsonProperty("type")]
    public string Type => "image";

    [JsonProperty("image_url")]
    public string ImageUrl;

    /// <summary>
    /// Defaults to "noop" so alt_text has a value even when the caller sets none.
    /// </summary>
    [JsonProperty("alt_text")]
    public string AltText = "noop";

    [JsonProperty("title", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public PlainTextComposition Title;

    [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string BlockId;
}
