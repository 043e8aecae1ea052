namespace Precision.Common.Data
{
    /// <summary>
    /// The order members that replacements and reframing read and rewrite, shared by analyst and
    /// WBDO orders.
    /// </summary>
    public interface IOrder
    {
        string CvosOrderRefId { get; }

        string Options { get; set; }

        string MarketOffering { get; set; }
    }
}
