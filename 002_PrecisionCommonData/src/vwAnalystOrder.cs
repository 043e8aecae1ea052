/*
 * Maps the vwPosh_WbdoCurrentOrder_As_AnalystOrder view to an order shape that is also read and
 * written as JSON through Newtonsoft. A private cvosOrderReference property reads and writes
 * CvosOrderRefId, so either JSON key fills the same value. Some properties rename their JSON keys,
 * such as OrderNo and pep, and others rename their columns, such as CatalogCode and Type.
 * IsFromWbdo and DeleteCvosOrderRefId are not stored. GetHashCode is overridden but Equals is not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Precision.Common.Data;
[Table("vwPosh_WbdoCurrentOrder_As_AnalystOrder")]
public class vwAnalystOrder
{
    [NotMapped]
    public bool IsFromWbdo => true;
    
    public bool IsCanadianStore { get; set; }
    public bool IsOTD { get; set; }
    public bool IsOmitted { get; set; }

    public int DealerID { get; set; }
    [StringLength(10), Required]
    public string DealerCode { get; set; }
    public string PreviewStatus { get; set; }
    public string PreviewReason { get; set; }
    [StringLength(50)]
    public string VehicleCatalogID { get; set; }
    [StringLength(50)]
    public string VehicleName { get; set; }
    [StringLength(50)]
    public string CvosOrderRefId { get; set; }
    [JsonProperty]
    [NotMapped]
    private string cvosOrderReference { set => CvosOrderRefId = value; get => CvosOrderRefId; }
    [JsonProperty("TmpCvosOrderRefId")]
    public string TmpCvosOrderRefId { get; set; }

    [JsonProperty("deleteCvosId")]
    [NotMapped]
    public string DeleteCvosOrderRefId { get; set; }
    /// <summary>
    /// Read from JSON key OrderNo. It is required and holds at most 5 characters.
    /// </summary>
    [StringLength(5), Required, JsonProperty("OrderNo")]
    public string OrderNumber { get; set; }
    [StringLength(10), Required]
    public string Priority { get; set; }
    [StringLength(10)]
    public string Body { get; set; }
    [StringLength(10), JsonProperty("pep")] 
    public string Pep { get; set; }
    [StringLength(10)]
    public string Paint { get; set; }
    [StringLength(10)]
    public string Trim { get; set; }
    [StringLength(10)]
    public string Wheelbase { get; set; }
    [StringLength(10)]
    public string Powertrain { get; set; }
    /// <summary>
    /// Stored in the CatalogCode column.
    /// </summary>
    [StringLength(10), Column("CatalogCode")]
    public string Entity { get; set; }
    [StringLength(500)]
    public string Options { get; set; }
    [StringLength(500)]
    public string HiddenOptions { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? UpdatedTs { get; set; }
    [Column(TypeName = "datetime")]
    public DateTime? UpdatedOn { get; set; }

    [StringLength(15)]
    public string Progress { get; set; }
    [MaxLength(250)]
    public string Message { get; set; }

    [MaxLength(50)]
    public string CreatedBy { get; set; }
    [MaxLength(500)]
    public string Comment { get; set; }
    public DateTime? DetailsDownloadedOn { get; set; }
    public DateTime? SummaryDownloadedOn { get; set; }
    public DateTime? WbdoCreatedOn { get; set; }
    public string OrderSource { get; set; }
    /// <summary>
    /// Stored in the Type column. TypeName is a separate column.
    /// </summary>
    [Column("Type")]
    public string TypeCode { get; set; }
    public string TypeName { get; set; }
    public bool IsStock { get; set; }
    public string ReframingCode { get; set; }
    public Int16 ModelYear { get; set; }
    public override string ToString()
    {
        // A null CvosOrderRefId formats as empty text. For example, 12, "AB1", "CAT" and null give
        // "12:AB1 CAT " with a trailing space.
        return string.Format("{0}:{1} {2} {3}", DealerID, DealerCode, VehicleCatalogID, CvosOrderRefId);
            
    }
    /// <summary>
    /// A null CvosOrderRefId hashes as 0; the constant IsFromWbdo adds the same value to every
    /// hash. Equals is not overridden, so equality stays by reference.
    /// </summary>
    public override int GetHashCode()
    {
        return (this.CvosOrderRefId?.GetHashCode() ?? 0) + this.IsFromWbdo.GetHashCode();
    }
}
