/*
 * Slack button element. Text and action_id are always serialized, while url, value, style and
 * confirm are left out when null, so a minimal button carries only the required fields plus its
 * type.
 */
namespace Precision.Common.Slack.Interaction;

using Composition;
using Newtonsoft.Json;

public class ButtonElement : IBlockElement
{
    [JsonProperty("type")]
    public string Type => "button";

    [JsonProperty("text")]
    public PlainTextComposition Text;

    [JsonProperty("action_id")]
    public string ActionId;

    [JsonProperty("url", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Url;

    [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Value;

    [JsonProperty("style", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Style;

    [JsonProperty("confirm", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public ConfirmationDialogComposition Confirm;
}
