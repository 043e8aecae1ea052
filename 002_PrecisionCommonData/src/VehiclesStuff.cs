/*
 * Abstract per-dealer vehicle shape over vwCurrentVehicles, leaving the dealer fields abstract for
 * subclasses. From those fields it derives brand, sales-code, config and country-specific catalog
 * keys. It is marked obsolete as an error, so direct references fail to compile.
 */
using Precision.Common.Data.Historical;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Precision.Common.Data
{
   [Obsolete("CP-50: No longer in use", true)]
   public abstract class VehiclesStuff : vwCurrentVehicles, IVehicle
   {
      public string VehicleKey { get; set; }

      public abstract int DealerID { get; set; }

      [StringLength(50)]
      public abstract string DealerCode { get; set; }

      [StringLength(50)]
      public abstract string Country { get; set; }

      /// <summary>
      /// Example: a Brand starting with "F" and DealerCode "123" give sales code "F123" and BrandId
      /// "1005". Any other first letter gives "1007".
      /// </summary>
      public string BrandId => DealerSalesCode.StartsWith("F") ? "1005" : "1007";

      public string DealerSalesCode => Brand.First() + DealerCode;

      /// <summary>
      /// Unlike VehicleBase, the market part here is the first three letters of Country.
      /// </summary>
      public string ConfigKey => $"{ShortCountry}-{Brand}-{ModelLineId}-{Year}";

      public string ModelAndYear => $"{ModelLineId}-{Year}";

      /// <summary>
      /// Throws when Country is null or shorter than three characters.
      /// </summary>
      public string ShortCountry => Country.Substring(0, 3);

      public string DivisionCode { get; set; }

      public string CatalogId_Country
      {
         get
         {
            // Other countries replace the first dash-separated segment. For CANADA, "A-B-C"
            // becomes "WANAC-B-C", and any other country gets "WANAB".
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

      public string WholesaleGasCode { get; set; }
      public string WholesaleElecCode { get; set; }
   }
}
