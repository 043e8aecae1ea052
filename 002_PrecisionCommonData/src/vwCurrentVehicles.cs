/*
 * Vehicle row marked obsolete as an error, with catalog id, model line, name, brand, type, year
 * and three flags. It is the base of VehiclesStuff and has no key or table attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
   [Obsolete("CP-50: Use Vehicle Instead", true)]
   public class vwCurrentVehicles
   {
      [StringLength(100)]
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

      public bool IsOTD { get; set; }

      public bool HasEntity { get; set; }

      public bool IsIR { get; set; }
   }
}
