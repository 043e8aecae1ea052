/*
 * Maps rows of the vwCurrentAllocation view. The columns, lengths and seven-part composite key
 * match vwAllocation, ordered DealerID, DealerCode, ModelYear, ProdCycle, Vehicle,
 * CreatedDateTime, WeekOf. CatalogId, ReportDate and the three counts are not part of the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("vwCurrentAllocation")]
public class vwCurrentAllocation
{
    /// <summary>
    /// DatabaseGenerated None keeps the numeric key parts from being treated as generated values.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column(Order = 0)]
    public int DealerID { get; set; }

    [Key]
    [Column(Order = 1)]
    [StringLength(15)]
    public string DealerCode { get; set; }

    [StringLength(50)]
    public string CatalogId { get; set; }

    [Key]
    [Column(Order = 2)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 ModelYear { get; set; }

    /// <summary>
    /// ProdCycle is limited to 7 characters. DealerCode allows 15.
    /// </summary>
    [Key]
    [Column(Order = 3)]
    [StringLength(7)]
    public string ProdCycle { get; set; }

    [Key]
    [Column(Order = 4)]
    [StringLength(50)]
    public string Vehicle { get; set; }

    public DateTime? ReportDate { get; set; }
    [Key]
    [Column(Order = 5, TypeName = "smalldatetime")]
    public DateTime CreatedDateTime { get; set; }

    /// <summary>
    /// Nullable counts, so an absent value stays null.
    /// </summary>
    public int? Allocation { get; set; }
    public int? Scheduled { get; set; }
    public int? Remaining { get; set; }
    [Key]
    [Column(Order = 6, TypeName = "date")]
    public DateTime WeekOf { get; set; }
    [StringLength(50)]
    public string SchedulingWeek { get; set; }
}
