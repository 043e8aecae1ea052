/*
 * Builds a rich_text block that starts with one preformatted section, to which strings are
 * appended as base text objects. The text constructor and AddElementText both write into that
 * first section, so all added text serializes as a single preformatted run.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class RichTextBlock : ILayoutBlock
    {
        public RichTextBlock() { }
        /// <summary>
        /// Field initializers run before this body, so Elements[0] already exists here.
        /// </summary>
        public RichTextBlock(string text) { Elements[0].Elements.Add(new TextComposition { Text = text }); }

        [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BlockId;
        [JsonProperty("type")]
        public string Type => "rich_text";
        /// <summary>
        /// Seeded with one section; if this list is emptied or replaced with an empty one,
        /// AddElementText throws because First() needs an element.
        /// </summary>
        [JsonProperty("elements")]
        public List<RichTextPreformatted> Elements = new List<RichTextPreformatted>
        {
            new RichTextPreformatted(),
        };

        public RichTextBlock AddElementText(string text)
        {
            Elements.First().Elements.Add(new TextComposition { Text = text });
            return this;
        }

        public class RichTextPreformatted : ILayoutBlock
        {
            [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
            public string BlockId;
            [JsonProperty("type")]
            public string Type => "rich_text_preformatted";
            [JsonProperty("elements")]
            public List<TextComposition> Elements = new List<TextComposition>();
        }
    }
}
