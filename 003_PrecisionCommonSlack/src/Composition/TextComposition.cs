/*
 * Base text object typed "text"; subclasses override Type and share the Text property.
 */
using Newtonsoft.Json;

namespace Precision.Common.Slack.Composition
{
    public class TextComposition : ICompositionObject, IContextElement
    {
        [JsonProperty("type")]
        public virtual string Type => "text";

        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
