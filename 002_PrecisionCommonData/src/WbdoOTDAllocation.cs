/*
 * Maps a Wbdo_OTD_Allocation row: a dealer's current and previous allocation for a catalog and
 * production cycle, with a status.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;
[Table("Wbdo_OTD_Allocation")]
public class WbdoOTDAllocation
{
    public int DealerID { get; set; }
    public string DealerCode { get; set; }
    public string OTDModelLineId { get; set; }
    public string VehicleCatalogID { get; set; }
    public string ProductionCycle { get; set; }
    /// <summary>
    /// Nullable shorts, so each allocation is either null or within -32768 to 32767.
    /// </summary>
    public short? CurrentAllocation { get; set; }
    public short? PreviousAllocation { get; set; }
    public string Status { get; set; }
    [Column(TypeName = "smalldatetime")]
    public DateTime DownloadedOn { get; set; } = DateTime.Now;
}
