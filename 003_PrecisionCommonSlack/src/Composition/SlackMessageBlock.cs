/*
 * Turns key/value pairs into a section whose fields each render as bold-labelled markdown; the
 * JSON keys follow the lowercase member names.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class SlackMessageBlock
    {
        public SlackMessageBlock(IEnumerable<KeyValuePair<string, string>> properties)
        {
            fields = properties
                     .Select(x => new SlackMessageBlockField(x))
                     .ToArray();
        }

        public string type => "section";
        public SlackMessageBlockField[] fields { get; set; }
    }

    public class SlackMessageBlockField
    {
        public SlackMessageBlockField(KeyValuePair<string, string> field)
        {
            Label = field.Key;
            Value = field.Value;
        }

        public string type => "mrkdwn";
        /// <summary>
        /// For Label "Status" and Value "OK" this yields "*Status:* OK"; a null part becomes an
        /// empty string.
        /// </summary>
        public string text => "*" + Label + ":* " + Value;

        /// <summary>
        /// Ignored so that only type and text reach the JSON.
        /// </summary>
        [JsonIgnore]
        public string Label { get; set; }

        [JsonIgnore]
        public string Value { get; set; }
    }
}
