/*
 * Maps a Wbdo_Allocation row that doubles as the target for report JSON read with Newtonsoft.
 * JsonProperty names bind each report field to the matching property. leaf and level are marked
 * NotMapped, so they never reach the table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Precision.Common.Data;

[Table("Wbdo_Allocation")]
public class WbdoAllocation
{
    /// <summary>
    /// Named Id, which the Entity Framework key convention picks up without a Key attribute.
    /// </summary>
    public int Id { get; set; }
    public int DealerID { get; set; }
    [StringLength(10), Required]
    public string DealerCode { get; set; }
    [StringLength(50)] 
    public string VehicleName { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime SchedulingStartDate { get; set; }

    #region Report Properties
    /// <summary>
    /// Binds to the JSON key vechileID exactly as spelled there. The column keeps the property
    /// name.
    /// </summary>
    [StringLength(10), JsonProperty("vechileID")]
    public string ModelLineID { get; set; }
    [JsonProperty("modelyear")]
    public int ModelYear { get; set; }    
    [StringLength(50), JsonProperty("name")]
    public string ReportVehicleName { get; set; }
    [JsonProperty("priCycleBalance")]
    public int PriorCycleBalance { get; set; }
    [JsonProperty("currCycleAllocation")]
    public int CurrentCycleAllocation { get; set; }
    [JsonProperty("currCycleSchedule")]
    public int CurrentCycleSchedule { get; set; }
    [JsonProperty("currCycleBalance")]
    public int CurrentCycleBalance { get; set; }
    /// <summary>
    /// Read from the JSON key balanceToGo.
    /// </summary>
    [JsonProperty("balanceToGo")]
    public int ToScheduleThisWeek { get; set; }
    [JsonProperty("multipleWeek")]
    public bool MultipleWeek { get; set; }
    #endregion
    #region UI Props
    [NotMapped] 
    public bool leaf { get; set; }
    [NotMapped] 
    public int level { get; set; }
    #endregion

    public override string ToString()
    {
        // The doubled braces print literal braces. For example, DealerID 12, DealerCode "AB1" and
        // ModelLineID "X" give "{12-AB1} X".
        return string.Format("{{{0}-{1}}} {2}", this.DealerID, this.DealerCode, this.ModelLineID);
    }
}
