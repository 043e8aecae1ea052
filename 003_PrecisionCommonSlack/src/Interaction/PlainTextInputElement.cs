/*
 * Slack plain-text input element whose optional settings are left out of the JSON while they hold
 * their type defaults.
 */
namespace Precision.Common.Slack.Interaction;

using Composition;
using Newtonsoft.Json;

public class PlainTextInputElement : IBlockElement
{
    [JsonProperty("type")]
    public string Type => "plain_text_input";

    [JsonProperty("action_id")]
    public string ActionId;

    [JsonProperty("placeholder", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public PlainTextComposition Placeholder;

    [JsonProperty("initial_value", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string InitialValue;

    /// <summary>
    /// False is the default, so "multiline" is written only when true.
    /// </summary>
    [JsonProperty("multiline", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public bool Multiline;

    /// <summary>
    /// Zero is the default, so min_length is omitted unless it is set above zero.
    /// </summary>
    [JsonProperty("min_length", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public int MinLength;

    /// <summary>
    /// int.MaxValue is not the int default, so max_length is serialized as 2147483647 unless it is
    /// changed to 0.
    /// </summary>
    [JsonProperty("max_length", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public int MaxLength = int.MaxValue;
}
