using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Precision.Common.Data;

/// <summary>
/// Validation state of the previous and current fast-turn files for one dealer and vehicle.
/// </summary>
[Table("FastTurn_Status")]
public class FastTurnStatus
{
    public const string IgnoreStatus = "Ignore";
    public const string ValidStatus = "Valid";
    /// <summary>
    /// A file state equal to one of these words, ignoring case, counts as acceptable.
    /// </summary>
    public static string[] OkStates = new string[] { IgnoreStatus, ValidStatus };
    public const string UnknownState = "Unknown";
    public string DealerCode { get; set; }
    public string VehicleName { get; set; }
    public string PreviousFileName { get; set; }
    /// <summary>
    /// Both states start as UnknownState so IsOk can call Equals without a null check on new
    /// instances.
    /// </summary>
    public string PreviousFileState { get; set; } = UnknownState;
    public string CurrentFileName { get; set; }
    public string CurrentFileState { get; set; } = UnknownState;
    public DateTime? LastVerified { get; set; }
    public bool CreatedJob { get; set; }
    /// <summary>
    /// True if either file alone is acceptable; a state set to null throws here.
    /// </summary>
    public bool IsOk =>
                OkStates.Any(x => PreviousFileState.Equals(x, StringComparison.OrdinalIgnoreCase)) ||
                OkStates.Any(x => CurrentFileState.Equals(x, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Missing only when neither a previous nor a current file name is recorded.
    /// </summary>
    public bool IsMissing =>
        string.IsNullOrWhiteSpace(this.PreviousFileName) &&
        string.IsNullOrWhiteSpace(this.CurrentFileName);

    public override string ToString() =>
        this.VehicleName + " " + DealerCode + " Pre:" + PreviousFileState + " Cur:" + CurrentFileState;
}
