/*
 * Read-only dealer identity: a numeric ID and a code.
 */
namespace Precision.Common {
    public interface IDealerKey {
        int DealerID { get; }
        string DealerCode { get; }
    }
}
