/*
 * Named group of options: a plain-text label over a list serialized under "options".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class OptionGroupComposition : ICompositionObject
    {
        [JsonProperty("label")]
        public PlainTextComposition Label;

        [JsonProperty("options")]
        public List<OptionComposition> Options;
    }
}
