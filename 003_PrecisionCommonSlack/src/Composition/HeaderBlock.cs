/*
 * Slack header layout block whose constructor wraps the given string in a plain-text object; a
 * null BlockId is left out of the JSON.
 */
namespace Precision.Common.Slack.Composition;

using Newtonsoft.Json;

public class HeaderBlock : ILayoutBlock
{
    public HeaderBlock(string text)
    {
        this.Text = new PlainTextComposition { Text = text };
    }

    [JsonProperty("type")]
    public string Type => "header";

    [JsonProperty("text")]
    public PlainTextComposition Text;

    [JsonProperty("block_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string BlockId;
}
