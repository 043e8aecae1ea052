/*
 * Maps rows of the vwAllocation view, identified by a seven-part composite key. Column Order fixes
 * the key order as DealerID, DealerCode, ModelYear, ProdCycle, Vehicle, CreatedDateTime, WeekOf.
 * CatalogId, ReportDate and the three counts sit outside the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("vwAllocation")]
public class vwAllocation
{
    /// <summary>
    /// DatabaseGenerated None stops the numeric key parts from being treated as identity values.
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
    /// The counts are nullable, so a missing figure reads as null, not zero.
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
