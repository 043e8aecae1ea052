/*
 * Active dealer view row with a composite key: DealerID first and DealerName second, as set by
 * Column Order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   public class vwActiveDealer
   {
      [Key]
      [Column(Order = 0)]
      public int DealerID { get; set; }

      [StringLength(50)]
      [Key]
      [Column(Order = 1)]
      public string DealerName { get; set; }
   }
}
