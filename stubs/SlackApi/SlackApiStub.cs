// Stands in for the Slack Web API (slack.com/api): serves chat.postMessage and files.upload on 127.0.0.1.
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

namespace SlackApi;

/// <summary>
/// Checks the Bearer token it was started with, keeps each message and file it accepts and gives
/// each a new ts in its channel. Replies must name a thread_ts issued in the same channel.
/// </summary>
public class SlackApiStub : IDisposable
{
    readonly HttpListener listener = new();
    readonly string token;
    readonly Dictionary<string, HashSet<string>> issued = new();
    long counter;

    public SlackApiStub(int port, string token)
    {
        this.token = token;
        Url = $"http://127.0.0.1:{port}/api/";
        listener.Prefixes.Add(Url);
        listener.Start();
        _ = Task.Run(Serve);
    }

    public string Url { get; }

    /// <summary>The bodies of the accepted chat.postMessage calls, as sent.</summary>
    public List<JsonObject> Messages { get; } = new();

    /// <summary>The form fields of the accepted files.upload calls.</summary>
    public List<Dictionary<string, string>> Files { get; } = new();

    public static void Main(string[] args)
    {
        using var stub = new SlackApiStub(args.Length > 0 ? int.Parse(args[0]) : 5055, args.Length > 1 ? args[1] : "example-token");
        Console.WriteLine($"Slack API stand-in on {stub.Url}; Ctrl+C stops it.");
        Thread.Sleep(Timeout.Infinite);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }

            var body = await new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEndAsync();
            var method = context.Request.Url!.AbsolutePath.Substring("/api/".Length);
            var answer = Answer(method, context.Request.Headers["Authorization"], body, out var status);

            var bytes = Encoding.UTF8.GetBytes(answer.ToJsonString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(bytes);
            context.Response.Close();
        }
    }

    JsonObject Answer(string method, string? authorization, string body, out int status)
    {
        status = 200;
        if (method != "chat.postMessage" && method != "files.upload")
        {
            status = 404;
            return Error("unknown_method");
        }

        // Only the Authorization header is read here, so a token sent as a form field gets
        // invalid_auth, whereas Slack also accepts the token in the body of a form post.
        if (authorization != "Bearer " + token)
        {
            return Error("invalid_auth");
        }

        JsonObject? message = null;
        Dictionary<string, string>? file = null;
        string? channel, thread;
        if (method == "chat.postMessage")
        {
            message = JsonNode.Parse(body)!.AsObject();
            channel = (string?)message["channel"];
            thread = (string?)message["thread_ts"];
        }
        else
        {
            var form = HttpUtility.ParseQueryString(body);
            file = form.AllKeys.ToDictionary(x => x!, x => form[x]!);
            channel = form["channels"];
            thread = form["thread_ts"];
        }

        lock (issued)
        {
            if (string.IsNullOrEmpty(channel))
            {
                return Error("channel_not_found");
            }

            if (!issued.TryGetValue(channel, out var threads))
            {
                issued[channel] = threads = new HashSet<string>();
            }

            if (!string.IsNullOrEmpty(thread) && !threads.Contains(thread))
            {
                return Error("thread_not_found");
            }

            var ts = $"{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}.{++counter:D6}";
            threads.Add(ts);

            if (message != null)
            {
                Messages.Add(message);
                Console.WriteLine($"chat.postMessage {channel} ts={ts} thread_ts={thread}: {body}");
                // Slack's reply to chat.postMessage also carries the posted message object; this
                // stub returns only ok, channel and ts.
                return new JsonObject { ["ok"] = true, ["channel"] = channel, ["ts"] = ts };
            }

            Files.Add(file!);
            Console.WriteLine($"files.upload {channel} ts={ts} thread_ts={thread}: {string.Join(", ", file!.Select(x => x.Key + "=" + x.Value))}");
            // Slack describes the uploaded file here (id, name, shares and more); this stub
            // returns only the channel and the new ts under file.
            return new JsonObject { ["ok"] = true, ["file"] = new JsonObject { ["channel"] = channel, ["ts"] = ts } };
        }
    }

    static JsonObject Error(string error) => new() { ["ok"] = false, ["error"] = error };

    public void Dispose() => listener.Close();
}
