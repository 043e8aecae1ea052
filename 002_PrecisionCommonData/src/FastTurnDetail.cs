/*
 * Maps one row of the FastTurn_Detail table. Each row holds a dealer, vehicle, family and category
 * breakdown for a period, with sales and inventory figures at dealer, market-area and region
 * level. Rows are identified by the string HashKey. Equals and GetHashCode both read only HashKey,
 * so hash-based collections treat two rows with the same key as one. A row whose HashKey is null
 * falls back to reference identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("FastTurn_Detail")]
public class FastTurnDetail
{
    /// <summary>
    /// HashKey is the primary key and the only input to Equals and GetHashCode. Changing it while
    /// the row sits in a HashSet or dictionary moves its hash, and lookups then miss it.
    /// </summary>
    [Key] 
    public string HashKey { get; set; }

    public int DealerID { get; set; }
    [StringLength(10)]
    public string DealerCode { get; set; }
    [StringLength(50)]
    public string Vehicle { get; set; }
    [StringLength(150)]
    public string Family { get; set; }
    [StringLength(150)]
    public string FamilyGroup { get; set; }
    [StringLength(150)]
    public string FamilySegment { get; set; }
    public int FamilySegmentTotalIndex { get; set; }
    [StringLength(20)]
    public string Period { get; set; }
    [StringLength(10)]
    public string Category { get; set; }
    [StringLength(10)]
    public string DataFormatLevel { get; set; }
    [StringLength(50)]
    public string CategoryCode { get; set; }
    [StringLength(150)]
    public string CategoryDescription { get; set; }
    [StringLength(10)]
    public string SubCategory  { get; set; }
    [StringLength(50)]
    public string SubCategoryCode { get; set; }
    [StringLength(150)]
    public string SubCategoryDescription { get; set; }
    /// <summary>
    /// Stored as a byte, so it holds 0 to 255.
    /// </summary>
    public byte ExistsInPeriods { get; set; }
    [StringLength(10)]
    public string CustomSort { get; set; }
    [StringLength(10)]
    public string CustomRowColor { get; set; }
    public byte SubCategorySort { get; set; } //tinyint
    /// <summary>
    /// The decimal(18,3) columns keep three digits after the point, for example 12.345.
    /// </summary>
    [Column(TypeName = "decimal(18,3)")]
    public decimal? TargetMix { get; set; }
    [Column(TypeName = "decimal(18,3)")]
    public decimal? BSPre { get; set; }
    [Column(TypeName = "decimal(18,3)")]
    public decimal? BSIndicator { get; set; }
    [Column(TypeName = "decimal(18,3)")]
    public decimal? MasterDOL { get; set; }

    /// <summary>
    /// The figures are nullable, so an absent value stays null rather than reading as zero.
    /// </summary>
    public int? DealerSalesAvgDOL { get; set; }
    public int? DealerSalesTotal { get; set; }
    public int? DealerSalesMix { get; set; }
    public int? DealerInventoryAvgDOL { get; set; }
    public int? DealerInventoryVolume { get; set; }
    public int? DealerInventoryInTransit { get; set; }
    public int? DealerSalesDOL_Diff { get; set; }
    public int? MarketAreaSalesAvgDOL { get; set; }
    public int? MarketAreaSalesTotal { get; set; }
    public int? MarketAreaSalesMix { get; set; }
    public int? MarketAreaInventoryAvgDOL { get; set; }
    public int? MarketAreaInventoryVolume { get; set; }
    public int? MarketAreaInventoryInTransit { get; set; }
    public int? MarketAreaInventoryTotal { get; set; }
    public int? MarketAreaInventoryMix { get; set; }
    public int? MarketAreaSalesDOL_Diff { get; set; }
    public int? MarketArea_Heat { get; set; }
    public int? RegionSalesAvgDOL { get; set; }
    public int? RegionSalesTotal { get; set; }
    public int? RegionSalesMix { get; set; }
    public int? RegionInventoryAvgDOL { get; set; }
    public int? RegionInventoryVolume { get; set; }
    public int? RegionInventoryInTransit { get; set; }
    public int? RegionInventoryTotal { get; set; }
    public int? RegionInventoryMix { get; set; }
    public int? RegionSalesDOL_Diff { get; set; }
    public int? Region_Heat { get; set; }


    #region Overrides

    /// <summary>
    /// A null HashKey falls back to the object's default hash, which agrees with Equals matching
    /// such a row only to itself.
    /// </summary>
    public override int GetHashCode() => HashKey?.GetHashCode() ?? base.GetHashCode();

    /// <summary>
    /// Rows are equal when their HashKey matches; a row with a null HashKey only matches itself.
    /// </summary>
    public override bool Equals(object obj) => obj is FastTurnDetail other && (HashKey == null ? ReferenceEquals(this, other) : HashKey == other.HashKey);

    #endregion
}
