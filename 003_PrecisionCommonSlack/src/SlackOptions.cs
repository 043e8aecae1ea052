/*
 * Settings bound from configuration; a null Url means Slack's public API.
 */
namespace Precision.Common.Slack;


public class SlackOptions
{
    public const string ConfigName= "Slack";
    public string Url { get; set; }
    public string Token { get; set; }
}
