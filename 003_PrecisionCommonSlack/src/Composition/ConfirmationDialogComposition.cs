/*
 * Serializable description of a confirmation prompt: a plain-text title, plain-text confirm and
 * deny labels, and a body that may be any text composition, plain or markdown.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class ConfirmationDialogComposition : ICompositionObject
    {
        [JsonProperty("title")]
        public PlainTextComposition Title { get; set; }

        [JsonProperty("text")]
        public TextComposition Text { get; set; }

        [JsonProperty("confirm")]
        public PlainTextComposition Confirm { get; set; }

        [JsonProperty("deny")]
        public PlainTextComposition Deny { get; set; }
    }
}
