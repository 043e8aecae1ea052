/*
 * Maps a row of the vwWbdoOTDCommitment view: a commitment count with dealer, vehicle, entity,
 * body, description and pep text.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("vwWbdoOTDCommitment")]
public class vwWbdoOTDCommitment
{
    public int DealerID { get; set; }
    public string DealerCode { get; set; }
    public string VehicleName { get; set; }
    public string VehicleCatalogId { get; set; }
    public string EntityId { get; set; }
    public string Entity { get; set; }
    public string Body { get; set; }
    public string Description { get; set; }
    public string Peps { get; set; }
    /// <summary>
    /// Nullable, so a row with no count reads as null.
    /// </summary>
    public Int32? CommitmentCount { get; set; }
    /// <summary>
    /// Set to the local time on construction. Rows read from the view carry the stored column value
    /// instead.
    /// </summary>
    public DateTime? DownloadedOn { get; set; } = DateTime.Now;
}
