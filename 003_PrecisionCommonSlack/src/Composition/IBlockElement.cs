/*
 * Marker contract for block elements, each exposing the type string it serializes.
 */
namespace Precision.Common.Slack.Composition
{
    public interface IBlockElement { string Type { get; } }
}
