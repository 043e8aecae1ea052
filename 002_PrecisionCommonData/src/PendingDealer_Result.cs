/*
 * Dealer key result row. ToString gives "DealerID:DealerCode", for example "12:ABC".
 */
namespace Precision.Common.Data
{
   public class PendingDealer_Result : IDealerKey
   {
      public string DealerCode { get; set; }

      public int DealerID { get; set; }

      public override string ToString() => $"{DealerID}:{DealerCode}";
   }

}
