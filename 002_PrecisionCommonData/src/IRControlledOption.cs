/*
 * Plain record of a vehicle name, ConcepId and country, without mapping attributes.
 */
namespace Precision.Common.Data
{
   public class IRControlledOption
   {
      public string VehicleName { get; set; }

      public string ConcepId { get; set; }

      public string Country { get; set; }
   }
}
