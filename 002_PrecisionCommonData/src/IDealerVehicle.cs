/*
 * Vehicle data tied to a dealer, adding country, region and brand details to IVehicle and
 * IDealerKey.
 */
using System;

namespace Precision.Common.Data {
    public interface IDealerVehicle : IVehicle, IDealerKey {
        /// <summary>
        /// The new keyword hides IDealerKey's get-only members, so these two can be set.
        /// </summary>
        new int DealerID { get; set; }
        new string DealerCode { get; set; }

        string Country { get; set; }
        string DealerSalesCode { get; }

        string ShortCountry { get; }
        string CatalogId_Country { get; }
        string BrandId { get; }
        DateTime? IRStartDate { get; set; }
        string RegionCode { get; set; }
    }
}
