/*
 * Maps a Run_History row keyed by RunKey. It holds an app name, run dates, an attempt count and a
 * result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("Run_History")]
public class RunHistory
{
    [Key] 
    public int RunKey { get; set; }
    [StringLength(50)]
    public string AppName { get; set; }
    public DateTime Date { get; set; } 
    public DateTime LastRan { get; set; } 
    /// <summary>
    /// A byte, so the count holds 0 to 255.
    /// </summary>
    public byte Attempts { get; set; }
    public ResultCodes ResultCode { get; set; }
    [StringLength(500)]
    public string ResultText { get; set; }
}
