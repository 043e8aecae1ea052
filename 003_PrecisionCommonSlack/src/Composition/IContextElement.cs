namespace Precision.Common.Slack.Composition
{
    /// <summary>
    /// Marks the elements that a context block may hold: text and images.
    /// </summary>
    public interface IContextElement { }
}
