/*
 * Builds Slack messages fluently. The Add methods append layout blocks to an internal list, Send
 * posts that list through SlackHttpClient, and the returned ts becomes the thread for later sends.
 * NewMessage clears the list and either keeps the thread for a reply or drops it for a new
 * top-level message. File and full-screen sends go to the current thread without touching the
 * pending layout. The extension class lets awaited steps be chained on the Task itself, and the
 * explicit interface members forward to the concrete ones.
 */
namespace Precision.Common.Slack;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Composition;

/// <summary>
/// Holds one layout and a current thread. Each successful send replaces Thread with the returned
/// ts, which makes the next send a reply.
/// </summary>
public class SlackMessageBuilder : ISlackMessageBuilder
{
    SlackHttpClient httpClient;
    string channel;
    public string Thread { get; private set; }
    string ISlackMessageBuilder.Thread => this.Thread;
    /// <summary>
    /// Blocks build up here until Send. Send does not clear them, so a second Send without
    /// NewMessage reposts the same blocks.
    /// </summary>
    List<ILayoutBlock> _layout = new List<ILayoutBlock>();

    /// <summary>
    /// Internal, so instances are obtained through SlackHttpClient.NewMessage.
    /// </summary>
    internal SlackMessageBuilder(SlackHttpClient client, string channel)
    {
        httpClient = client;
        this.channel = channel;
    }

    public SlackMessageBuilder Add(ILayoutBlock block)
    {
        _layout.Add(block);
        return this;
    }

    public SlackMessageBuilder AddDivider()
    {
        _layout.Add(new DividerBlock());
        return this;
    }

    public SlackMessageBuilder AddHeader(string text)
    {
        _layout.Add(new HeaderBlock(text));
        return this;
    }

    public SlackMessageBuilder AddMarkdown(string text)
    {
        _layout.Add(new SectionBlock(text));
        return this;
    }

    /// <summary>
    /// Sends only the given content as its own layout. Blocks queued with the Add methods stay
    /// pending, and Thread updates as with any send.
    /// </summary>
    public async Task<SlackMessageBuilder> SendFullScreenText(string content)
    {
        var fullText = new List<ILayoutBlock>()
        {
            new RichTextBlock(content),
            
        };
        await this.Send(fullText);
        return this;
    }


    /// <summary>
    /// Sets the thread used by later sends and uploads; null makes the next send top-level.
    /// </summary>
    public SlackMessageBuilder ToThread(string threadId)
    {
        this.Thread = threadId;
        return this;
    }

    public async Task<SlackMessageBuilder> SendAsFile(string content, string fileName = null, string comment = null)
    {
        // With fileName "build.log" the file type is "log". With null, Path.GetExtension returns
        // null, so every name field becomes empty, and ToFormData then leaves those fields out.
        var attachment = new FileAttachment
        {
            Thread = Thread,
            Channel = channel,
            Content = content,
            FileName = fileName ?? string.Empty,
            Title = fileName ?? string.Empty,
            Comment = comment ?? string.Empty,
            FileType = Path.GetExtension(fileName)?.TrimStart('.') ?? string.Empty,
        };

        // Uploads return no ts, so Thread stays unchanged.
        await httpClient.SendFile(attachment);

        return this;
    }

    public async Task<SlackMessageBuilder> Send()
    {
        return await this.Send(this._layout);
    }

    public async Task<SlackMessageBuilder> Send(List<ILayoutBlock> layout)
    {
        // The current Thread goes into the payload; when it is null the post is top-level.
        var toSend = JsonConvert.SerializeObject(new { channel, thread_ts = Thread, blocks = layout });
        var threadId = await this.httpClient.SendSlackMessage(toSend, this.Thread);
        // A failed send returns null and keeps the current thread.
        this.Thread = threadId ?? this.Thread;

        return this;
    }

    public SlackMessageBuilder NewMessage(bool AsReply = true)
    {
        // The layout is cleared before the check, so even a rejected reply request discards the
        // pending blocks.
        _layout = new List<ILayoutBlock>();
        // A reply needs a ts from an earlier successful send or from ToThread.
        if (AsReply && this.Thread == null)
        {
            throw new InvalidOperationException("You must first call send before you can add a reply");
        }
        
        if (!AsReply)
        {
            // Dropping the thread makes the next Send start a new top-level message, and that
            // message's ts then becomes the thread.
            this.Thread = null;
        }

        return this;
    }

    ISlackMessageBuilder ISlackMessageBuilder.AddDivider()
    {
        return this.AddDivider();
    }

    ISlackMessageBuilder ISlackMessageBuilder.AddHeader(string text)
    {
        return this.AddHeader(text);
    }

    ISlackMessageBuilder ISlackMessageBuilder.AddMarkdown(string text)
    {
        return this.AddMarkdown(text);
    }

    ISlackMessageBuilder ISlackMessageBuilder.NewMessage(bool AsReply)
    {
        return this.NewMessage(AsReply);
    }

    async Task<ISlackMessageBuilder> ISlackMessageBuilder.Send()
    {
        return await this.Send();
    }

    async Task<ISlackMessageBuilder> ISlackMessageBuilder.SendAsFile(string content, string fileName, string comment)
    {
        return await this.SendAsFile(content, fileName, comment);
    }

    async Task<ISlackMessageBuilder> ISlackMessageBuilder.SendFullScreenText(string content)
    {
        return await this.SendFullScreenText(content);
    }

    ISlackMessageBuilder ISlackMessageBuilder.ToThread(string threadId)
    {
        return this.ToThread(threadId);
    }
}

/// <summary>
/// Lets chains continue after an awaited step. For example, Send().SendAsFile(...) awaits the send,
/// then uploads into the thread that send set.
/// </summary>
public static class SlackMessageBuilderExtensions
{
    public static async Task<SlackMessageBuilder> SendAsFile(this Task<SlackMessageBuilder> builderTask, string content, string fileName, string comment = null)
    {
        var builder = await builderTask;
        await builder.SendAsFile(content, fileName, comment);
        return builder;
    }

    public static async Task<SlackMessageBuilder> Send(this Task<SlackMessageBuilder> builderTask)
    {
        var builder = await builderTask;
        await builder.Send();
        return builder;
    }

    public static async Task<SlackMessageBuilder> SendFullScreenText(this Task<SlackMessageBuilder> builderTask, string content)
    {
        var builder = await builderTask;
        await builder.SendFullScreenText(content);
        return builder;
    }

    // this is the exception to the rule, it just creates a new message.
    public static SlackMessageBuilder NewMessage(this Task<SlackMessageBuilder> builderTask, bool AsReply = true)
    {
        // Blocks on Result until the earlier step finishes, then clears the layout through
        // NewMessage.
        return builderTask.Result.NewMessage(AsReply);
    }
}
