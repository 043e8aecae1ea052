/*
 * Runs SlackHttpClient, registered through AddSlackHttpClient from in-memory configuration,
 * against a local stub server on a free loopback port. Tests inspect the messages and files the
 * stub received to check blocks, threading, uploads and the builder's chaining. Logging goes to an
 * in-memory provider, so failures that are logged instead of thrown can be asserted. xUnit creates
 * a new instance for each test, so each test gets its own stub and log list, and Dispose disposes
 * the stub.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Precision.Common.Slack;
using Precision.Common.Slack.Composition;
using SlackApi;

public class SlackClientTests : IDisposable
{
    const string Token = "test-token";
    /// <summary>
    /// Field initialisers run once per test instance, so message counts start at zero in every
    /// test.
    /// </summary>
    readonly SlackApiStub stub = new(FreePort(), Token);
    readonly LogList logs = new();

    /// <summary>
    /// Binding to port 0 lets the operating system choose a free port; the listener is stopped so
    /// the stub can bind that port.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// The url and token can be overridden to reach a missing path or to fail authentication;
    /// otherwise the stub's url and the expected token are used.
    /// </summary>
    ServiceProvider Services(string url = null, string token = Token)
    {
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["Slack:Url"] = url ?? stub.Url, ["Slack:Token"] = token })
            .Build();
        var services = new ServiceCollection().AddLogging(x => x.AddProvider(logs));
        services.AddSlackHttpClient(config);
        return services.BuildServiceProvider();
    }

    SlackHttpClient Client(string url = null, string token = Token) => Services(url, token).GetRequiredService<SlackHttpClient>();

    /// <summary>
    /// Returns the "type" of each posted block in order.
    /// </summary>
    static string[] BlockTypes(JsonObject message) => message["blocks"]!.AsArray().Select(x => (string)x!["type"]).ToArray();

    [Fact]
    public async Task AddSlackHttpClient_ResolvesBothClients_SendingTheTokenToTheConfiguredUrl()
    {
        var services = Services();

        // Both the interface and the concrete client resolve; after Send, the builder's Thread
        // holds the timestamp that SendText then replies into.
        var builder = await services.GetRequiredService<ISlackHttpClient>().NewMessage("C1").AddHeader("Nightly").Send();
        var ts = await services.GetRequiredService<SlackHttpClient>().SendText("C1", "done", builder.Thread);

        Assert.NotNull(builder.Thread);
        Assert.NotNull(ts);
        Assert.Equal(2, stub.Messages.Count);
        Assert.Equal(builder.Thread, (string)stub.Messages[1]["thread_ts"]);
        Assert.Equal("done", (string)stub.Messages[1]["text"]);
    }

    [Fact]
    public async Task Builder_SendsItsBlocks_RepliesInTheThread_AndStartsNewMessages()
    {
        var builder = Client().NewMessage("C1").AddHeader("Head").AddMarkdown("*md*").AddDivider().Add(new ImageBlock { ImageUrl = "http://img" });

        // The first send is top-level, so it carries no thread_ts, and sets Thread for the replies
        // that follow.
        await builder.Send();
        var first = builder.Thread;
        // NewMessage() replies in the current thread, while NewMessage(false) starts a new
        // top-level message whose send replaces Thread; the single block on the third message
        // shows that earlier blocks were cleared.
        await builder.NewMessage().AddMarkdown("reply").Send();
        await builder.NewMessage(false).AddMarkdown("new").Send();

        Assert.Equal(new[] { "header", "section", "divider", "image" }, BlockTypes(stub.Messages[0]));
        Assert.Null((string)stub.Messages[0]["thread_ts"]);
        Assert.Equal(first, (string)stub.Messages[1]["thread_ts"]);
        Assert.Equal("reply", (string)stub.Messages[1]["blocks"]![0]!["text"]!["text"]);
        Assert.Null((string)stub.Messages[2]["thread_ts"]);
        Assert.Single(stub.Messages[2]["blocks"]!.AsArray());
        Assert.NotEqual(first, builder.Thread);
    }

    [Fact]
    public void NewMessage_AsReplyBeforeAnySend_Throws()
    {
        // A reply needs a thread, so asking for one before any send throws, through both the
        // concrete and the interface builder.
        Assert.Throws<InvalidOperationException>(() => Client().NewMessage("C1").NewMessage());
        Assert.Throws<InvalidOperationException>(() => ((ISlackHttpClient)Client()).NewMessage("C1").NewMessage());
    }

    [Fact]
    public async Task ToThread_SendsIntoTheGivenThread_AndAnUnknownThreadIsLoggedAsFailed()
    {
        var client = Client();
        var thread = await client.SendText("C1", "start");

        await client.NewMessage("C1").ToThread(thread).AddMarkdown("into it").Send();
        // The stub rejects the unknown thread; Send does not throw, Thread keeps the given value,
        // only two messages are recorded, and the failure appears in the log.
        var lost = await client.NewMessage("C1").ToThread("1.000999").AddMarkdown("nowhere").Send();

        Assert.Equal(thread, (string)stub.Messages[1]["thread_ts"]);
        Assert.Equal(2, stub.Messages.Count);
        Assert.Equal("1.000999", lost.Thread);
        Assert.Contains(logs.Lines, x => x.Contains("SendSlackMessage Failed!") && x.Contains("thread_not_found"));
    }

    [Fact]
    public async Task SendFullScreenText_PostsOneRichTextBlock_WithoutTheLayout()
    {
        // The header added earlier is not sent; SendFullScreenText posts one rich_text block
        // holding the text with its newline intact.
        await Client().NewMessage("C1").AddHeader("not sent").SendFullScreenText("line 1\nline 2");

        var block = stub.Messages.Single()["blocks"]!.AsArray().Single()!;
        Assert.Equal("rich_text", (string)block["type"]);
        Assert.Equal("line 1\nline 2", (string)block["elements"]![0]!["elements"]![0]!["text"]);
    }

    [Fact]
    public async Task SendAsFile_UploadsIntoTheCurrentThread_WithTheFileTypeFromTheName()
    {
        var builder = await Client().NewMessage("C1").AddMarkdown("report").Send();

        // The upload goes to the builder's channel and current thread; the title repeats the file
        // name, and the file type comes from the name's extension.
        await builder.SendAsFile("a,b", "status.csv", "Run status");

        var file = stub.Files.Single();
        Assert.Equal("C1", file["channels"]);
        Assert.Equal(builder.Thread, file["thread_ts"]);
        Assert.Equal("a,b", file["content"]);
        Assert.Equal("status.csv", file["filename"]);
        Assert.Equal("status.csv", file["title"]);
        Assert.Equal("csv", file["fileType"]);
        Assert.Equal("Run status", file["initial_comment"]);
    }

    [Fact]
    public async Task TaskExtensions_ChainTheCalls()
    {
        // The Task extensions let calls chain without awaiting each step; the three messages and
        // the file all land in the thread the chain is working in.
        var builder = await Client().NewMessage("C1").AddHeader("Head").Send().SendFullScreenText("text").SendAsFile("content", "log.txt").Send();
        // NewMessage on a completed task returns the same builder instance.
        var reply = Task.FromResult(builder).NewMessage();

        Assert.Equal(3, stub.Messages.Count);
        Assert.Equal((string)stub.Messages[2]["thread_ts"], stub.Files.Single()["thread_ts"]);
        Assert.Same(builder, reply);
    }

    [Fact]
    public async Task InterfaceBuilder_SendsBlocksAndFilesIntoItsThread()
    {
        ISlackMessageBuilder builder = ((ISlackHttpClient)Client()).NewMessage("C1").AddHeader("Head").AddMarkdown("md").AddDivider();

        builder = await builder.Send();
        var first = builder.Thread;
        builder = await builder.NewMessage().SendFullScreenText("text");
        // ToThread moves the builder back to the first thread, so the file goes there and not into
        // the thread of the full-screen text.
        await builder.ToThread(first).SendAsFile("content", "log.txt");

        Assert.Equal(new[] { "header", "section", "divider" }, BlockTypes(stub.Messages[0]));
        Assert.Equal(first, (string)stub.Messages[1]["thread_ts"]);
        Assert.Equal(first, stub.Files.Single()["thread_ts"]);
    }

    [Fact]
    public async Task Client_SendsCompositionsAndFiles()
    {
        var client = Client();

        // Any composition object can be sent, and it is written as the message's blocks value
        // itself; both later uploads use the returned timestamp as their thread.
        var ts = await client.SendMessage("C1", new OptionComposition { Text = new PlainTextComposition { Text = "o" }, Value = "v" });
        await client.SendFile(new FileAttachment { Channel = "C1", Content = "content", Thread = ts });
        await ((ISlackHttpClient)client).AttachMessageAsFile("C1", ts, "stack trace");

        Assert.Equal("v", (string)stub.Messages.Single()["blocks"]!["value"]);
        Assert.Equal(new[] { "content", "stack trace" }, stub.Files.Select(x => x["content"]));
        Assert.All(stub.Files, x => Assert.Equal(ts, x["thread_ts"]));
    }

    [Fact]
    public async Task FailedCalls_AreLoggedAndNotThrown()
    {
        // A wrong path and a wrong token make the calls return null and log the failure, with
        // distinct messages for sends and file uploads, rather than throwing.
        var missing = Client(stub.Url + "missing/");
        var ts = await missing.SendText("C1", "text");
        await missing.SendFile(new FileAttachment { Channel = "C1", Content = "content" });
        var refused = await Client(token: "wrong").SendText("C1", "text");

        Assert.Null(ts);
        Assert.Null(refused);
        Assert.Empty(stub.Messages);
        Assert.Contains(logs.Lines, x => x.StartsWith("SendSlackMessage Failed!"));
        Assert.Contains(logs.Lines, x => x.StartsWith("Failed to attach file to slack message"));
        Assert.Contains(logs.Lines, x => x.Contains("invalid_auth"));
    }

    [Fact]
    public async Task SendMessageToThread_IsNoLongerSupported()
    {
#pragma warning disable CS0618
        // The obsolete member throws NotSupportedException; the obsolete warning is silenced only
        // around this call.
        await Assert.ThrowsAsync<NotSupportedException>(() => Client().SendMessageToThread("C1", null, "text"));
#pragma warning restore CS0618
    }

    public void Dispose() => stub.Dispose();

    /// <summary>
    /// Acts as both provider and logger, so every category writes into one list of formatted lines.
    /// </summary>
    class LogList : ILoggerProvider, ILogger
    {
        public List<string> Lines { get; } = new();

        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // Log may be called from concurrent continuations, so adds to the list are serialized
            // on the list itself.
            lock (Lines) Lines.Add(formatter(state, exception));
        }

        public void Dispose() { }
    }
}
