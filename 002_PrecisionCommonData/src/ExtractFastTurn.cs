/*
 * Row shape for Extract_FastTurn: one record per report file, dealer, vehicle, category and
 * subcategory, with figures at dealer, market-area and region level. Each level repeats the same
 * pattern: a sales block (AvgDOL, Total, Mix) and an inventory block (AvgDOL, Volume, InTransit,
 * Total, Mix). Every figure is a nullable int, so an absent value stays distinct from zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   //. This is the newest structure as of Report WSDL RCVCFGCN 38.00
   [Table("Extract_FastTurn")]
   public class ExtractFastTurn
   {
      [Key]
      public int ID { get; set; }

      [Required, StringLength(100)]
      public string FileName { get; set; }

      [Required, StringLength(10)]
      public string DealerCode { get; set; }

      [Required, StringLength(50)]
      public string Vehicle { get; set; }

      [Required]
      public bool IsCurrent { get; set; }

      [Required, StringLength(50)]
      public string Category { get; set; }

      [Required, StringLength(200)]
      public string CategoryDescription { get; set; }

      [Required, StringLength(50)]
      public string SubCategory { get; set; }

      [Required, StringLength(200)]
      public string SubCategoryDescription { get; set; }

      /// <summary>
      /// Optional and at most two characters. Unlike the other text fields, it is not Required.
      /// </summary>
      [StringLength(2)]
      public string DuplicateKey { get; set; }

      /// <summary>
      /// Dealer-level sales block. The market-area and region blocks below repeat these names with
      /// a different prefix.
      /// </summary>
      public int? DealerSalesAvgDOL { get; set; }
      public int? DealerSalesTotal { get; set; }
      public int? DealerSalesMix { get; set; }

      public int? DealerInventoryAvgDOL { get; set; }
      public int? DealerInventoryVolume { get; set; }
      public int? DealerInventoryInTransit { get; set; }
      public int? DealerInventoryTotal { get; set; }
      public int? DealerInventoryMix { get; set; }

      public int? MarketAreaSalesAvgDOL { get; set; }
      public int? MarketAreaSalesTotal { get; set; }
      public int? MarketAreaSalesMix { get; set; }

      public int? MarketAreaInventoryAvgDOL { get; set; }
      public int? MarketAreaInventoryVolume { get; set; }
      public int? MarketAreaInventoryInTransit { get; set; }
      public int? MarketAreaInventoryTotal { get; set; }
      public int? MarketAreaInventoryMix { get; set; }

      public int? RegionSalesAvgDOL { get; set; }
      public int? RegionSalesTotal { get; set; }
      public int? RegionSalesMix { get; set; }

      public int? RegionInventoryAvgDOL { get; set; }
      public int? RegionInventoryVolume { get; set; }
      public int? RegionInventoryInTransit { get; set; }
      public int? RegionInventoryTotal { get; set; }
      public int? RegionInventoryMix { get; set; }

      /// <summary>
      /// Non-nullable smalldatetime: the default DateTime.MinValue is out of range for that column
      /// type, so this must be assigned before saving.
      /// </summary>
      [Column(TypeName = "smalldatetime")] // CloneOrders 1.0.51
      public DateTime SchedulingStartDate { get; set; }
   }
}
