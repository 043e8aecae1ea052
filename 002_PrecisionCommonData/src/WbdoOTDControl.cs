/*
 * Maps a Wbdo_OTD_Control row: a dealer's control mix rate and target count for one feature code
 * on a catalog.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;
[Table("Wbdo_OTD_Control")]
public class WbdoOTDControl
{
    public int DealerID { get; set; }
    public string DealerCode { get; set; }
    public string VehicleCatalogId { get; set; }
    public string FeatureCode { get; set; }
    public string Description { get; set; }
    public string EntityIDs { get; set; }
    public decimal CurrentControlMixRate { get; set; }
    public int CurrentTargetCount { get; set; }
    [NotMapped] 
    public bool FlagToDelete { get; set; }
    /// <summary>
    /// Defaults to the local time at construction.
    /// </summary>
    public DateTime DownloadedOn { get; set; } = DateTime.Now;
}
