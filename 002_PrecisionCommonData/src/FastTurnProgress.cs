/*
 * Tracks the download, import and compile flags and a message for one dealer and vehicle pair.
 * Equality and hashing use DealerCode and VehicleName only.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("FastTurn_Progress")]
public class FastTurnProgress
{
    public int DealerID { get; set; }
    public string DealerCode { get; set; }
    public string VehicleName { get; set; }
    public string Message { get; set; }
    /// <summary>
    /// Computed with no setter: true when either PreDownloaded or CurDownloaded is set.
    /// </summary>
    public bool Downloaded => PreDownloaded || CurDownloaded;
    public bool PreDownloaded { get; set; }
    public bool CurDownloaded { get; set; }
    public bool Imported { get; set; }
    public bool Compiled { get; set; }
    /// <summary>
    /// Equal when both DealerCode and VehicleName match.
    /// </summary>
    public override bool Equals(object obj) => obj is FastTurnProgress other && other.DealerCode == DealerCode && other.VehicleName == VehicleName;

    /// <summary>
    /// Concatenating the two strings means "AB"+"C" and "A"+"BC" hash alike. Null parts concatenate
    /// as empty strings.
    /// </summary>
    public override int GetHashCode() => (DealerCode + VehicleName).GetHashCode();
}
