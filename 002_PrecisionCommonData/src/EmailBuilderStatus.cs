/*
 * Result row giving a dealer's status for a week, with an optional vehicle count and priority
 * group. It carries no mapping attributes.
 */
namespace Precision.Common.Data
{
   /// <summary>
   /// Return type for [dbo].[GetEmailBuilderStatus]
   /// </summary>
   public class EmailBuilderStatus
   {
      public string DealerName { get; set; }

      public int Week { get; set; }

      public string Status { get; set; }

      public int? VehicleCount { get; set; }

      public string PriorityGroup { get; set; }
   }
}
