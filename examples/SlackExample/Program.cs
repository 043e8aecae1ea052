// Sends a message, a reply in its thread and a small file through the library.
// Usage: SlackExample [apiUrl] [token] [channel]; the defaults reach the stand-in in stubs/SlackApi.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Precision.Common.Slack;

var config = new ConfigurationBuilder()
    .AddInMemoryCollection(new Dictionary<string, string>
    {
        ["Slack:Url"] = args.Length > 0 ? args[0] : "http://127.0.0.1:5055/api/",
        ["Slack:Token"] = args.Length > 1 ? args[1] : "example-token",
    })
    .Build();
var channel = args.Length > 2 ? args[2] : "#fast-turns";

var services = new ServiceCollection().AddLogging();
services.AddSlackHttpClient(config);
var slack = services.BuildServiceProvider().GetRequiredService<ISlackHttpClient>();

var message = await slack.NewMessage(channel).AddHeader("Fast turns compiled").AddMarkdown("*2* dealers are waiting for a download.").Send();
var thread = message.Thread;
await message.NewMessage().AddMarkdown("F1234 Ranger: compile failed.").Send();
await message.SendAsFile("DealerCode,VehicleName\nF1234,Ranger\n", "problems.csv", "Problem list");

Console.WriteLine($"Thread: {thread}");
