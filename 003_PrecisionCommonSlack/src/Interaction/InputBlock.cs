/*
 * Slack input layout block that pairs a label with one interactive element; hint is left out when
 * null.
 */
namespace Precision.Common.Slack.Interaction;

using Composition;
using Newtonsoft.Json;

public class InputBlock : ILayoutBlock
{
    [JsonProperty("type")]
    public string Type => "input";

    [JsonProperty("label")]
    public TextComposition Label;

    [JsonProperty("element")]
    public IBlockElement Element;

    [JsonProperty("hint", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public TextComposition Hint;

    /// <summary>
    /// Ignore drops false, the bool default, so "optional" appears only when true.
    /// </summary>
    [JsonProperty("optional", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public bool Optional;
}
