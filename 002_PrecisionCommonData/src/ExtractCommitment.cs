/*
 * Row shape for Extract_Commitment: a source file name and id, a report date, a dealer code, a
 * vehicle, and a set of short counts and forecasts for that dealer and vehicle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   [Table("Extract_Commitment")]
   public class ExtractCommitment
   {
      [Required, StringLength(50)]
      public string FileName { get; set; }

      [Column("FileNameID"), StringLength(50)]
      public string FileNameId { get; set; }

      /// <summary>
      /// smalldatetime stores values to the minute and only within 1900–2079.
      /// </summary>
      [Column(TypeName = "smalldatetime")] // CloneOrders 1.0.50
      public DateTime? ReportDate { get; set; }

      [Required, StringLength(15)]
      public string DealerCode { get; set; }

      [Required, StringLength(50)]
      public string Vehicle { get; set; }

      public short ProdOffered { get; set; }

      public short ProdCommit { get; set; }

      public short SuppReq { get; set; }

      [Column("CMonthSalesFcast")]
      public short CmonthSalesFcast { get; set; }

      public short ProdFcast { get; set; }

      [Column("DMonthSalesFcast")]
      public short DmonthSalesFcast { get; set; }

      /// <summary>
      /// Non-nullable, so it must be set before saving, because the default DateTime.MinValue lies
      /// outside the smalldatetime range.
      /// </summary>
      [Column(TypeName = "smalldatetime")] // CloneOrders 1.0.50
      public DateTime CreatedDateTime { get; set; }
   }
}
