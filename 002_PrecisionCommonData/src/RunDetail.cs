/*
 * Maps a Run_Detail row that records one app's request for a dealer and catalog. Each row carries
 * two short arguments, a result code and text, and attempt tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("Run_Detail")]
public class RunDetail
{
    [Key] 
    public int ID { get; set; }
    public int RunKey { get; set; }
    [StringLength(50)]
    public string AppName { get; set; }
    /// <summary>
    /// Required on a non-nullable int always passes, because the value can never be null.
    /// </summary>
    [Required]
    public int DealerID { get; set; }
    [StringLength(10)]
    public string DealerCode { get; set; }
    [StringLength(50)]
    public string CatalogId { get; set; }
    [StringLength(10)]
    public string Arg1 { get; set; }
    [StringLength(10)]
    public string Arg2 { get; set; }
    public ResultCodes ResultCode { get; set; }
    [StringLength(500)]
    public string ResultText { get; set; }
    public int AttemptCount { get; set; }
    /// <summary>
    /// Both timestamps default to the local time at construction. A new row carries its creation
    /// time until these are set.
    /// </summary>
    public DateTime LastAttempt { get; set; } = DateTime.Now;
    public DateTime RequestedOn { get; set; } = DateTime.Now;
}
