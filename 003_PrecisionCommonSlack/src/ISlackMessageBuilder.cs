namespace Precision.Common.Slack;

using System.Threading.Tasks;

/// <summary>
/// Builds a message's blocks and sends them; each send makes its ts the current thread.
/// </summary>
public interface ISlackMessageBuilder
{
    string Thread { get; }

    ISlackMessageBuilder AddDivider();

    ISlackMessageBuilder AddHeader(string text);

    ISlackMessageBuilder AddMarkdown(string text);

    ISlackMessageBuilder NewMessage(bool AsReply = true);

    Task<ISlackMessageBuilder> Send();

    Task<ISlackMessageBuilder> SendAsFile(string content, string fileName = null, string comment = null);

    Task<ISlackMessageBuilder> SendFullScreenText(string content);

    ISlackMessageBuilder ToThread(string threadId);
}
