/*
 * Abstract vehicle shape keyed by CatalogId, with model line, brand, year and availability flags,
 * plus two derived keys.
 */
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
   public abstract class VehicleBase
   {
      [StringLength(50)]
      public string VehicleKey { get; set; }

      [StringLength(100), Key]
      public string CatalogId { get; set; }

      [Required, StringLength(10)]
      public string ModelLineId { get; set; }

      [Required, StringLength(50)]
      public string Name { get; set; }

      [Required, StringLength(10)]
      public string Brand { get; set; }

      [StringLength(1)]
      public string VehicleType { get; set; }

      public int Year { get; set; }

      public bool Orderable { get; set; }

      /// <summary>
      /// MarketShortKey holds the literal "{MarketShort}" and is never reassigned, so the result
      /// keeps that text. For example, Brand "B", ModelLineId "M1" and Year 2024 give
      /// "{MarketShort}-B-M1-2024".
      /// </summary>
      public string ConfigKey => $"{MarketShortKey}-{Brand}-{ModelLineId}-{Year}";

      public string ModelAndYear => $"{ModelLineId}-{Year}";

      public bool IsOTD { get; set; }

      public bool HasEntity { get; set; }

      public bool IsIR { get; set; }

      /// <summary>
      /// Both availability flags are true until set otherwise.
      /// </summary>
      public bool AvailableInUS { get; set; } = true;

      public bool AvailableInCanada { get; set; } = true;

      private string MarketShortKey = "{MarketShort}";

      public string WholesaleGasCode { get; set; }
      public string WholesaleElecCode { get; set; }
   }
}
