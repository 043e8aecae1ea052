/*
 * Serializes as a Slack "actions" layout block that holds interactive elements; a null BlockId is
 * left out of the JSON.
 */
namespace Precision.Common.Slack.Composition;

using System.Collections.Generic;
using Newtonsoft.Json;

public class ActionsBlock : ILayoutBlock
{
    [JsonProperty("type")] public string Type => "actions";

    [JsonProperty("elements")] public List<IBlockElement> Elements;

    [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string BlockId;
}
