/*
 * Slack datepicker element; placeholder, initial_date and confirm are dropped from the JSON when
 * null, while action_id is always written.
 */
namespace Precision.Common.Slack.Interaction;

using Composition;
using Newtonsoft.Json;


public class DatePickerElement : IBlockElement
{
    [JsonProperty("type")]
    public string Type => "datepicker";

    [JsonProperty("action_id")]
    public string ActionId;

    [JsonProperty("placeholder", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public PlainTextComposition Placeholder;

    /// <summary>
    /// Passed through as given; no date format is checked or converted here.
    /// </summary>
    [JsonProperty("initial_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string InitialDate;

    [JsonProperty("confirm", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public ConfirmationDialogComposition Confirm;
}
