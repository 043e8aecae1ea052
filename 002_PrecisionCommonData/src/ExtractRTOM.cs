/*
 * Row shape for Extract_RTOM: weekly allocation and scheduled counts per dealer, catalog vehicle
 * and production cycle, tagged with the source file.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   [Table("Extract_RTOM")]
   public class ExtractRTOM
   {
      [Key] public int Id { get; set; }

      [StringLength(500)] public string FileName { get; set; }

      public DateTime? ReportDate { get; set; }

      public int DealerID { get; set; }

      [StringLength(10)] public string DealerCode { get; set; }

      [StringLength(50)] public string CatalogID { get; set; }

      public short ModelYear { get; set; }

      [StringLength(10)] public string ProdCycle { get; set; }

      /// <summary>
      /// Week is text of up to ten characters, not a number.
      /// </summary>
      [StringLength(10)] public string Week { get; set; }

      [StringLength(50)] public string Vehicle { get; set; }

      public short Allocation { get; set; }

      public short Scheduled { get; set; }

      public DateTime CreatedDateTime { get; set; }

      /// <summary>
      /// Example: Vehicle "X", Week "12", Allocation 5 and Scheduled 3 give "X Week12=5|3".
      /// </summary>
      public override string ToString() => $"{Vehicle} Week{Week}={Allocation}|{Scheduled}";
   }
}
