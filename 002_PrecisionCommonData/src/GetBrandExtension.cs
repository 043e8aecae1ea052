namespace Precision.Common.Data
{
    public static class GetBrandExtension
    {
        /// <summary>
        /// Attempts to associate a brand that is not explicitly set.
        /// </summary>
        public static string GetBrandId(this DealerCode dealer)
        {
            return GetBrandId(dealer.DivisionCode);
        }

        public static string GetBrandId(this vwDealerVehicles vehicle)
        {
            return GetBrandId(vehicle.Brand);
        }

        /// <summary>
        /// Any division starting with "L" maps to brand "1007" and everything else to "1005". The
        /// match is case-sensitive and throws on null.
        /// </summary>
        private static string GetBrandId(string division)
        {
            return (division.StartsWith("L")) ? "1007" : "1005";
        }
    }
}
