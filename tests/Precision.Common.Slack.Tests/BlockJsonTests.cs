using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Precision.Common.Slack.Composition;

public class BlockJsonTests
{
    static JObject Json(object block) => JObject.Parse(JsonConvert.SerializeObject(block));

    [Fact]
    public void SectionBlock_WritesMarkdownText_AndLeavesOutUnsetMembers()
    {
        var json = Json(new SectionBlock("*hi*"));

        Assert.True(JToken.DeepEquals(JObject.Parse("{'type':'section','text':{'type':'mrkdwn','text':'*hi*'}}"), json), json.ToString());
    }
}
