/*
 * Builds a section block from a single markdown string, a markdown object, or a list of fields,
 * where each string becomes its own mrkdwn field. WithImage attaches an image accessory and
 * returns the same instance for chaining.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class SectionBlock : ILayoutBlock
    {
        public SectionBlock() { }
        public SectionBlock(MarkdownTextComposition markdown) { Text = markdown; }
        public SectionBlock(List<TextComposition> fields) { Fields = fields; }

        public SectionBlock(string markdown)
        {
            Text = new MarkdownTextComposition { Text = markdown };
        }
        public SectionBlock(IEnumerable<string> markdown)
        {
            // ToList<TextComposition> upcasts each markdown object so the list matches the
            // declared type of Fields.
            Fields = markdown.Select(x => new MarkdownTextComposition { Text = x }).ToList<TextComposition>();
        }

        public SectionBlock WithImage(string url, string altText = "noop")
        {
            Accessory = new ImageBlock { ImageUrl = url, AltText = altText };
            return this;
        }

        [JsonProperty("type")]
        public string Type => "section";
        [JsonProperty("text")]
        public TextComposition Text;
        [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BlockId;
        [JsonProperty("fields", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<TextComposition> Fields;
        /// <summary>
        /// Declared as an interface; Json.NET writes the members of whatever runtime object is
        /// assigned here.
        /// </summary>
        [JsonProperty("accessory", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ILayoutBlock Accessory;
    }
}
