/*
 * Posts messages and files to the Slack Web API through an injected HttpClient whose base address
 * and bearer token are set up beforehand. Message paths serialize a channel, thread_ts and payload
 * object and pass it to SendSlackMessage, which returns the new message's ts or null. File uploads
 * are form-encoded and return nothing. Failures are logged when a logger exists and are swallowed
 * rather than thrown. NewMessage hands out a SlackMessageBuilder bound to this client.
 */
namespace Precision.Common.Slack;

using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Composition;

public class SlackHttpClient : ISlackHttpClient
{
    readonly HttpClient _HttpClient;
    /// <summary>
    /// May be null, as when CreateSlackClient builds the client, which is why every log call uses
    /// ?.
    /// </summary>
    readonly ILogger log;

    public SlackHttpClient(HttpClient client, ILogger<SlackHttpClient> log)
    {
        this.log = log;
        _HttpClient = client;
    }

    public SlackMessageBuilder NewMessage(string channel) => new SlackMessageBuilder(this, channel);
    ISlackMessageBuilder ISlackHttpClient.NewMessage(string channel) => new SlackMessageBuilder(this, channel);

    public async Task<string> SendMessage(string channel, ICompositionObject message, string threadTs = null)
    {
        // A null threadTs is still written, as JSON null, under Newtonsoft's default null
        // handling.
        var msgJson = JsonConvert.SerializeObject(new { channel, thread_ts = threadTs, blocks = message });
        return await SendSlackMessage(msgJson, threadTs);
    }

    public async Task<string> SendText(string channel, string message, string threadTs = null)
    {
        var toSend = JsonConvert.SerializeObject(new { channel, thread_ts=threadTs, text=message });
        return await this.SendSlackMessage(toSend, threadTs);
    }

    
    /// <summary>
    /// Uploads the text as file content with no name, title or type, since only channel, thread and
    /// content are set.
    /// </summary>
    async Task ISlackHttpClient.AttachMessageAsFile(string channel, string thread_ts, string stackTrace)
    {
        await this.SendFile(new FileAttachment
        {
            Channel = channel, 
            Thread = thread_ts,
            Content = stackTrace
        });
    }

   

    public async Task SendFile(FileAttachment attachment)
    {
        var formData = attachment.ToFormData();
        // Each key and value is URL-encoded, then the pairs are joined with & into a standard form
        // body.
        var parameters = formData
            .Select(i => WebUtility.UrlEncode(i.Key) + "=" + WebUtility.UrlEncode(i.Value));
        string standardUrlEncodedFormBody = string.Join("&", parameters);
        var content =
            new StringContent(standardUrlEncodedFormBody, null, "application/x-www-form-urlencoded");
        try
        {
            // Relative path resolved against the client's BaseAddress.
            var results = await _HttpClient.PostAsync("files.upload", content);
            results.EnsureSuccessStatusCode();
            var contents = await results.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
            // Upload errors, including non-success status codes, are only logged, so callers get
            // no signal of failure.
            log?.LogError(ex, "Failed to attach file to slack message");
        }

    }

    public async Task<string> SendSlackMessage(string json, string threadTs = null)
    {
        var toSend = new StringContent(json, Encoding.UTF8, "application/json");
        try
        {
            var results = await _HttpClient.PostAsync("chat.postMessage", toSend);

            results.EnsureSuccessStatusCode();
            var content = await results.Content.ReadAsStringAsync();
            var jsonResults = JsonConvert.DeserializeObject<SlackResponse>(content);
            // A failure reported in Slack's reply is logged, but the Ts from the body is still
            // returned.
            if (jsonResults.Ok == "false")
            {
                log?.LogError("SendSlackMessage Failed!\r\n{txt}", content);
            }

            return jsonResults.Ts;
        }
        catch (Exception ex)
        {
            log?.LogError(ex, "SendSlackMessage Failed!");
        }

        // Reached only after an exception; the builder treats null as a signal to keep its current
        // thread.
        return null;
    }

    /// <summary>
    /// Maps the fields read from the chat.postMessage reply; Ok is held as a string and compared to
    /// "false".
    /// </summary>
    class SlackResponse
    {
        public string Ok { get; set; }
        public string Error { get; set; }
        public string Ts { get; set; }
    }
}
