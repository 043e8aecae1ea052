/*
 * One row of report data: for a dealer, vehicle, category and subcategory it carries sales and
 * inventory figures at three levels, dealer, market area and region, each with average DOL, totals
 * and mix, and for inventory also volume and in-transit counts. The key spans ten columns, so the
 * same category line can appear once per source file, creation time and report time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    public class FastTurn_Data
    {
        /// <summary>
        /// Column Order fixes each key part's position in the composite key, 0 through 9; DealerID
        /// is not part of it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(10)]
        public string DealerCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string Vehicle { get; set; }

        /// <summary>
        /// IsCurrent is a byte, not a bool, and is part of the key, so current and non-current rows
        /// for the same line can coexist.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public byte IsCurrent { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(550)]
        public string Category { get; set; }

        [Key]
        [Column(Order = 4)]
        public string CategoryDescription { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(550)]
        public string SubCategory { get; set; }

        [Key]
        [Column(Order = 6)]
        public string SubCategoryDescription { get; set; }

        /// <summary>
        /// Each figure is nullable, so a missing value stays null rather than becoming zero.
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

        [Key]
        [Column(Order = 7)]
        [StringLength(50)]
        public string FileName { get; set; }

        /// <summary>
        /// smalldatetime keeps time only to the minute, so seconds are rounded away when saved.
        /// </summary>
        [Key]
        [Column(Order = 8, TypeName = "smalldatetime")]
        public DateTime CreatedDateTime { get; set; }

        [Key]
        [Column(Order = 9, TypeName = "smalldatetime")]
        public DateTime ReportDateTime { get; set; }

        public int? DealerID { get; set; }
    }
}
