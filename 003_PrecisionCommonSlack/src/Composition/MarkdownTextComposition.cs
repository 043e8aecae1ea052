/*
 * Markdown text object whose type serializes as "mrkdwn"; the string constructor only sets Text.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class MarkdownTextComposition : TextComposition
    {
        public MarkdownTextComposition() { }
        public MarkdownTextComposition(string text) { Text = text; }

        [JsonProperty("type")]
        public override string Type => "mrkdwn";
        /// <summary>
        /// False is the default, so the verbatim key is written only when this is true.
        /// </summary>
        [JsonProperty("verbatim", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Verbatim;
    }
}
