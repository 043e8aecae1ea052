/*
 * Registers the Slack HTTP client with dependency injection and keeps legacy send helpers that now
 * end in NotSupportedException. The internal helpers fit markdown to Slack's size limits.
 * CreateSectionBlockFromText truncates long text, and GetMessageSize measures each block by its
 * serialized JSON length. CreateGroupBySize splits those sizes into [start, count] runs whose
 * totals stay within BLOCK_MAX_LENGTH, and SegmentMessages turns each non-empty run into a block
 * list.
 */
namespace Precision.Common.Slack;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Interaction;
using Composition;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

public static class Extensions
{
    /// <summary>
    /// Character cap on one markdown string before truncation; the marker appended after the cut
    /// makes the final text longer than this.
    /// </summary>
    public const int STRING_MAX_LENGTH = 2500;
    /// <summary>
    /// Upper bound on the summed JSON length of one group of section blocks.
    /// </summary>
    public const int BLOCK_MAX_LENGTH = 2900;
    /// <summary>
    /// Registers both the interface and the concrete client, each reading the token and the API's
    /// base URL (https://slack.com/api/ when Url is not set) from the "Slack" section when the
    /// HttpClient is created.
    /// </summary>
    public static IHttpClientBuilder AddSlackHttpClient(this IServiceCollection services, IConfiguration config)
    {
        services.AddHttpClient();
        // Binds the "Slack" configuration section onto SlackOptions, so the client callbacks below
        // can read the token and URL.
        services.Configure<SlackOptions>(options => config.GetSection(SlackOptions.ConfigName).Bind(options));
        services.AddHttpClient<ISlackHttpClient, SlackHttpClient>((svcs, http) =>
            {
                // CurrentValue is read each time a client is created, so a changed token applies
                // to clients created after the change.
                var options = svcs.GetService<IOptionsMonitor<SlackOptions>>();
                http.DefaultRequestHeaders.Add("Authorization", $"Bearer {options.CurrentValue.Token}");
                // A configured Url should end with "/", because requests use relative paths such
                // as "chat.postMessage"; without the slash the last path segment is replaced.
                http.BaseAddress = new Uri(options.CurrentValue.Url ?? "https://slack.com/api/");
            });

        // The concrete client is registered separately from the interface, and the builder
        // returned is this one, so chained configuration affects only the concrete registration.
        return services.AddHttpClient<SlackHttpClient>((svcs, http) =>
            {
                var options = svcs.GetService<IOptionsMonitor<SlackOptions>>();
                http.DefaultRequestHeaders.Add("Authorization", $"Bearer {options.CurrentValue.Token}");
                http.BaseAddress = new Uri(options.CurrentValue.Url ?? "https://slack.com/api/");
            });
    }

    // Warning! this will lead to DNS Lock ups if you generate a lot of them.
    public static SlackHttpClient CreateSlackClient(string SlackToken) =>
        new SlackHttpClient(new HttpClient
        {
            DefaultRequestHeaders = { { "Authorization", $"Bearer {SlackToken}" } },
            BaseAddress = new Uri("https://slack.com/api/")
        }, null);

    [Obsolete("Use NewMessage instead", true)]
    public static Task<string> SendMessage(this SlackHttpClient client, string channel, params SectionBlock[] messageElements)
        => client.Send(channel, null, messageElements);

    [Obsolete("Use NewMessage instead", true)]
    public static Task<string> SendMessage(this SlackHttpClient client, string channel, params string[] markdownText)
        => client.SendMessageToThread(channel, null, markdownText);

    /// <summary>
    /// This markdown overload drops empty strings and turns each remaining one into a truncated
    /// section block before delegating to Send.
    /// </summary>
    [Obsolete("Use NewMessage instead")]
    public static Task<string> SendMessageToThread(this SlackHttpClient client, string channel, string threadTs,
        params string[] markdownText)
        => client.Send(channel, threadTs,
            markdownText.Where(x => x.Length > 0)
                .Select(x => CreateSectionBlockFromText(x)).ToArray());

    [Obsolete("Use NewMessage instead", true)]
    public static Task<string> SendMessageToThread(this SlackHttpClient client, string channel, string threadTs,
        params SectionBlock[] messageElements)
        => client.Send(channel, threadTs, messageElements);

    [Obsolete("Use NewMessage instead", true)]
    static async Task<string> Send(this SlackHttpClient client, string channel, string threadTs,
        params SectionBlock[] messageElements)
    {
        // All four legacy helpers reach this method, so each of them fails at run time.
        throw new NotSupportedException("Obsolete");
    }

    internal static SectionBlock CreateSectionBlockFromText(string markdownText)
    {
        // For example, a 3000-character input keeps its first 2500 characters, followed by a blank
        // line and the truncation marker.
        if (markdownText.Length > STRING_MAX_LENGTH)
        {
            markdownText = $"{markdownText.Substring(0, STRING_MAX_LENGTH)}\n\n....Message Truncated....";
        }

        return new SectionBlock(markdownText);
    }

    internal static IEnumerable<List<ILayoutBlock>> SegmentMessages(this SectionBlock[] messages)
    {
        // Sizes are measured once up front, and the groups index into messages by position, so
        // both arrays stay aligned.
        var groups = CreateGroupBySize(messages.Select(x => GetMessageSize(x)).ToArray()).ToArray();
        foreach (var group in groups)
        {
            // A zero count comes from an empty input, an oversized first block or an oversized
            // last block, and it produces no list.
            if (group[1] > 0)
            {
                yield return messages.Skip(group[0]).Take(group[1]).ToList<ILayoutBlock>();
            }
        }
    }

    /// <summary>
    /// For example, sizes [1000, 1500, 800, 3000, 500] yield [0,2], [2,1] and [4,1]. The 800 block
    /// closes a group at 3300, and 3000 alone is over the limit, so it is skipped.
    /// </summary>
    internal static IEnumerable<int[]> CreateGroupBySize(int[] sizes)
    {
        var i = 0;
        var sum = 0;
        for (var k = 0; k < sizes.Length; k++)
        {
            // Re-sums sizes from i through k on every step instead of keeping a running total.
            var data = sizes.Skip(i).Take(k + 1 - i);
            sum = data.Sum();
            if (sum > Extensions.BLOCK_MAX_LENGTH)
            {
                // The group stops before k, because adding k pushed the sum over the limit; k
                // starts the next group.
                yield return new[] { i, k - i };
                i = k;
                // if the next one by itself is too big... skip it.
                if (sizes[k] > Extensions.BLOCK_MAX_LENGTH)
                {
                    // An oversized block is stepped past, so it never appears in any segment.
                    i++;
                }
            }
        }

        // Emits the tail group. After an oversized last block this is [Length, 0], which
        // SegmentMessages discards.
        yield return new[] { i, sizes.Length - i };
    }

    internal static int GetMessageSize(SectionBlock message)
    {
        // Counts every character of the block's JSON, including property names and escapes, not
        // only the visible text.
        return JsonConvert.SerializeObject(message).Length;
    }
}
