/*
 * Contract for layout blocks, each of which returns a fixed type string for JSON.
 */
namespace Precision.Common.Slack.Composition
{
    public interface ILayoutBlock { string Type { get; } }
}
