/*
 * Maps a Wbdo_OTD_Commitment row: the commitment count for a dealer, OTD model line, catalog and
 * entity, with status and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("Wbdo_OTD_Commitment")]
public class WbdoOTDCommitment
{
    /// <summary>
    /// A value for Status. Nothing in this class reads it.
    /// </summary>
    public const string ORPHAN_STATUS = "ORPHAN";
    public int DealerID { get; set; }
    public string OTDModelLineId { get; set; }
    public string VehicleCatalogId { get; set; }
    public string EntityId { get; set; }
    public string Status { get; set; }
    public Int32? CommitmentCount { get; set; }
    public DateTime? LastSaved { get; set; }
    /// <summary>
    /// Nullable, yet set to the local time when an instance is constructed.
    /// </summary>
    public DateTime? DownloadedOn { get; set; } = DateTime.Now;
}
