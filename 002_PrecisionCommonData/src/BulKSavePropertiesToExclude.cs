/*
 * Supplies lists of WbdoOrder property names, built with nameof so that renaming a property breaks
 * the build instead of leaving a stale string.
 */
using System.Collections.Generic;
using System.Linq;

namespace Precision.Common.Data
{
    public static class BulKSavePropertiesToExclude
    {
        /// <summary>
        /// Each access builds a new list, so a caller that edits the list it gets does not change
        /// what other callers receive.
        /// </summary>
        public static List<string> ORDER_DETAILS => new List<string> {
            nameof(WbdoOrder.DetailsDownloadedOn),
            nameof(WbdoOrder.WbdoCreatedDate2),
            nameof(WbdoOrder.RetailCustomerName),
            nameof(WbdoOrder.OptionIDs)
        };

        public static List<string> PIM_PROPERTIES => new List<string> {
            nameof(WbdoOrder.Body),
            nameof(WbdoOrder.Engine),
            nameof(WbdoOrder.MarketOffering),
            nameof(WbdoOrder.OptionCodes),
            nameof(WbdoOrder.Paint),
            nameof(WbdoOrder.Pep),
            nameof(WbdoOrder.Powertrain),
            nameof(WbdoOrder.Transmission),
            nameof(WbdoOrder.Trim),
            nameof(WbdoOrder.Wheelbase),
        };

        /// <summary>
        /// Union drops duplicates, but the two lists share no names, so this holds all 14 entries
        /// (4 + 10).
        /// </summary>
        public static List<string> PIM_PLUS_DETAILS => ORDER_DETAILS.Union(PIM_PROPERTIES).ToList();
    }
}
