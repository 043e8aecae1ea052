/*
 * Slack overflow menu element; action_id and the options list are always written, even as null,
 * and confirm only when set.
 */
namespace Precision.Common.Slack.Interaction;

using System.Collections.Generic;
using Composition;
using Newtonsoft.Json;

public class OverflowMenuElement : IBlockElement
{
    [JsonProperty("type")]
    public string Type => "overflow";

    [JsonProperty("action_id")]
    public string ActionId;

    [JsonProperty("options")]
    public List<OptionComposition> Options;

    [JsonProperty("confirm", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public ConfirmationDialogComposition Confirm;
}
