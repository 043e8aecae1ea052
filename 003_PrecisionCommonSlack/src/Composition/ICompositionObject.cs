namespace Precision.Common.Slack.Composition
{
    /// <summary>
    /// Marks the composition objects that can be sent as a message's blocks.
    /// </summary>
    public interface ICompositionObject { }
}
