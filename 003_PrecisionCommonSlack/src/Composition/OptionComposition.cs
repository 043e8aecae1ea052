/*
 * Selectable option that pairs a plain-text label with a value string; the url key is left out
 * while Url is null.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class OptionComposition : ICompositionObject
    {
        [JsonProperty("text")]
        public PlainTextComposition Text;

        [JsonProperty("value")]
        public string Value;

        [JsonProperty("url", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Url;
    }
}
