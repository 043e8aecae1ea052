/*
 * A Slack divider layout block that writes only "type" unless BlockId is set.
 */
namespace Precision.Common.Slack.Composition;

using Newtonsoft.Json;

public class DividerBlock : ILayoutBlock
{
    [JsonProperty("type")] public string Type => "divider";

    [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string BlockId;
}
