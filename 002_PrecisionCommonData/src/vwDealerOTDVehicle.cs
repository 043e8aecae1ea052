/*
 * Concrete subclass of VehiclesStuff, also obsolete as an error. It fills the abstract dealer
 * fields with plain auto-properties and adds OTD model line, vehicle name, region and IR start
 * date fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
   [Obsolete("CP-50: Use Vehicle Instead", true)]
   public class vwDealerOTDVehicle : VehiclesStuff, IDealerVehicle
   {
      public override int DealerID { get; set; }

      [StringLength(50)]
      public override string DealerCode { get; set; }

      [StringLength(50)]
      public override string Country { get; set; }

      public string OTDModelLineId { get; set; }

      public string RegAllocVlCode { get; set; }

      public string OTDVehicleName { get; set; }

      public DateTime? IRStartDate { get; set; }

      public string RegionCode { get; set; }
   }
}
