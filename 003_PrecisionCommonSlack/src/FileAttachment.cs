/*
 * Holds the fields of a Slack file upload and turns them into form fields. ToFormData adds only
 * the properties that are non-empty, under Slack's parameter names: Channel as channels, Thread as
 * thread_ts, Comment as initial_comment. Null and empty values are left out, so the empty defaults
 * from SendAsFile send nothing.
 */
namespace Precision.Common.Slack;

using System.Collections.Generic;

public class FileAttachment
{
    public string Channel { get; set; }

    public string Content { get; set; }

    public string Title { get; set; }

    public string Thread { get; set; }

    public string FileName { get; set; }

    public string FileType { get; set; }

    public string Comment { get; set; }

    public Dictionary<string, string> ToFormData()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();

        if (!string.IsNullOrEmpty(this.Channel))
        {
            data.Add("channels", this.Channel);
        }

        if (!string.IsNullOrEmpty(this.Content))
        {
            data.Add("content", this.Content);
        }

        if (!string.IsNullOrEmpty(this.Title))
        {
            data.Add("title", this.Title);
        }

        if (!string.IsNullOrEmpty(this.Thread))
        {
            data.Add("thread_ts", this.Thread);
        }


        if (!string.IsNullOrEmpty(this.FileName))
        {
            data.Add("filename", this.FileName);
        }

        if (!string.IsNullOrEmpty(this.FileType))
        {
            data.Add("fileType", this.FileType);
        }

        if (!string.IsNullOrEmpty(this.Comment))
        {
            data.Add("initial_comment", this.Comment);
        }

        return data;
    }
}
