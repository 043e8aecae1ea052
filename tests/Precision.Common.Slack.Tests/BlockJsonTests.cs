/*
 * Serializes each Slack block, element and composition with Newtonsoft and compares the result
 * with the expected JSON as token trees. Each type writes its own "type" value, and the expected
 * JSON shows which members are omitted when empty and which are written as null. The expected
 * strings use single quotes, and JToken.DeepEquals ignores property order, so only the shape
 * matters.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Precision.Common.Slack.Composition;
using Precision.Common.Slack.Interaction;

public class BlockJsonTests
{
    static PlainTextComposition Plain(string text) => new() { Text = text };

    /// <summary>
    /// Notable cases: a SectionBlock built from an array writes text as null beside its fields;
    /// WithImage adds an image accessory with alt_text "noop"; an empty ActionsBlock writes null
    /// elements. SlackMessageBlock renders each pair as "*key:* value", so a null pair gives "*:*
    /// ". The default input MaxLength of int.MaxValue is written, while 0 is left out.
    /// </summary>
    public static TheoryData<object, string> Shapes => new()
    {
        { new SectionBlock("*hi*"), "{'type':'section','text':{'type':'mrkdwn','text':'*hi*'}}" },
        { new SectionBlock(new[] { "a", "b" }), "{'type':'section','text':null,'fields':[{'type':'mrkdwn','text':'a'},{'type':'mrkdwn','text':'b'}]}" },
        { new SectionBlock(new MarkdownTextComposition("m") { Verbatim = true }).WithImage("http://img"), "{'type':'section','text':{'type':'mrkdwn','text':'m','verbatim':true},'accessory':{'type':'image','image_url':'http://img','alt_text':'noop'}}" },
        { new DividerBlock { BlockId = "d1" }, "{'type':'divider','block_id':'d1'}" },
        { new HeaderBlock("Head"), "{'type':'header','text':{'type':'plain_text','text':'Head'}}" },
        { new ImageBlock { ImageUrl = "u", Title = new PlainTextComposition { Text = "t", Emoji = true } }, "{'type':'image','image_url':'u','alt_text':'noop','title':{'type':'plain_text','text':'t','emoji':true}}" },
        { new ActionsBlock(), "{'type':'actions','elements':null}" },
        { new ContextBlock { Elements = new() { new ImageElement { ImageUrl = "u", AltText = "a" }, new TextComposition { Text = "t" } } }, "{'type':'context','elements':[{'type':'image','image_url':'u','alt_text':'a'},{'type':'text','text':'t'}]}" },
        { new RichTextBlock("x").AddElementText("y"), "{'type':'rich_text','elements':[{'type':'rich_text_preformatted','elements':[{'type':'text','text':'x'},{'type':'text','text':'y'}]}]}" },
        { new SlackMessageBlock(new[] { new KeyValuePair<string, string>("Host", "db1"), new KeyValuePair<string, string>(null, null) }), "{'type':'section','fields':[{'type':'mrkdwn','text':'*Host:* db1'},{'type':'mrkdwn','text':'*:* '}]}" },
        { new ButtonElement { Text = Plain("Go"), ActionId = "a" }, "{'type':'button','text':{'type':'plain_text','text':'Go'},'action_id':'a'}" },
        { new ButtonElement { Text = Plain("Go"), ActionId = "a", Url = "u", Value = "v", Style = "primary", Confirm = new ConfirmationDialogComposition { Title = Plain("T"), Text = new MarkdownTextComposition("m"), Confirm = Plain("Y"), Deny = Plain("N") } },
          "{'type':'button','text':{'type':'plain_text','text':'Go'},'action_id':'a','url':'u','value':'v','style':'primary','confirm':{'title':{'type':'plain_text','text':'T'},'text':{'type':'mrkdwn','text':'m'},'confirm':{'type':'plain_text','text':'Y'},'deny':{'type':'plain_text','text':'N'}}}" },
        { new DatePickerElement { ActionId = "d" }, "{'type':'datepicker','action_id':'d'}" },
        { new DatePickerElement { ActionId = "d", Placeholder = Plain("p"), InitialDate = "2026-12-13" }, "{'type':'datepicker','action_id':'d','placeholder':{'type':'plain_text','text':'p'},'initial_date':'2026-12-13'}" },
        { new InputBlock { Label = Plain("l"), Element = new PlainTextInputElement { ActionId = "i" } }, "{'type':'input','label':{'type':'plain_text','text':'l'},'element':{'type':'plain_text_input','action_id':'i','max_length':2147483647}}" },
        { new InputBlock { Label = Plain("l"), Hint = Plain("h"), Optional = true, Element = new PlainTextInputElement { ActionId = "i", InitialValue = "v", Multiline = true, MinLength = 2, MaxLength = 0, Placeholder = Plain("p") } },
          "{'type':'input','label':{'type':'plain_text','text':'l'},'hint':{'type':'plain_text','text':'h'},'optional':true,'element':{'type':'plain_text_input','action_id':'i','initial_value':'v','multiline':true,'min_length':2,'placeholder':{'type':'plain_text','text':'p'}}}" },
        { new OverflowMenuElement { ActionId = "o", Options = new() { new OptionComposition { Text = Plain("t"), Value = "v", Url = "u" } } }, "{'type':'overflow','action_id':'o','options':[{'text':{'type':'plain_text','text':'t'},'value':'v','url':'u'}]}" },
        { new OptionGroupComposition(), "{'label':null,'options':null}" },
    };

    [Theory]
    [MemberData(nameof(Shapes))]
    public void Blocks_WriteTheirTypeAndLeaveOutWhatTheirAttributesSay(object block, string expected)
    {
        // Parsing the serialized text lets the comparison ignore formatting; on failure the
        // compact actual JSON is shown.
        var json = JObject.Parse(JsonConvert.SerializeObject(block));

        Assert.True(JToken.DeepEquals(JObject.Parse(expected), json), json.ToString(Formatting.None));
    }
}
