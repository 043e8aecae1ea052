/*
 * Plain text object typed "plain_text"; the emoji flag is written only when true, since false is
 * its default.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class PlainTextComposition : TextComposition
    {
        [JsonProperty("type")]
        public override string Type => "plain_text";
        [JsonProperty("emoji", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Emoji { get; set; }
    }
}
