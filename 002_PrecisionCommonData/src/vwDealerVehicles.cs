/*
 * Dealer-specific vehicle row built on VehicleBase, adding dealer, country and region fields and
 * the same derived brand, sales-code and catalog keys as VehiclesStuff.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Precision.Common.Data
{
   public class vwDealerVehicles : VehicleBase, IDealerVehicle
   {
      public string DealerName { get; set; }
      public int DealerID { get; set; }

      [StringLength(50)]
      public string DealerCode { get; set; }

      [StringLength(50)]
      public string Country { get; set; }

      public string RegionCode { get; set; }

      public DateTime? IRStartDate { get; set; }

      public string BrandId => DealerSalesCode.StartsWith("F") ? "1005" : "1007";

      /// <summary>
      /// Brand.First() throws on a null or empty Brand. Otherwise its first character goes ahead of
      /// DealerCode.
      /// </summary>
      public string DealerSalesCode => Brand.First() + DealerCode;

      public string ShortCountry => Country.Substring(0, 3);

      public string DivisionCode { get; set; }

      /// <summary>
      /// Only the exact, case-sensitive "USA" returns CatalogId unchanged. "CANADA" turns "A-B-C"
      /// into "WANAC-B-C".
      /// </summary>
      public string CatalogId_Country
      {
         get
         { 
            if (Country == "USA")
               return CatalogId;
            var parts = CatalogId.Split('-');
            if (Country == "CANADA")
               parts[0] = "WANAC";
            else
               parts[0] = "WANAB";
            return String.Join("-", parts);
         }
      }
   }
}
