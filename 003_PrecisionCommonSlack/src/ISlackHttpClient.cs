namespace Precision.Common.Slack;

using System.Threading.Tasks;

/// <summary>
/// Starts messages in a channel and attaches text to a thread as a file.
/// </summary>
public interface ISlackHttpClient
{
    ISlackMessageBuilder NewMessage(string channel);

    Task AttachMessageAsFile(string channel, string thread_ts, string stackTrace);
}
