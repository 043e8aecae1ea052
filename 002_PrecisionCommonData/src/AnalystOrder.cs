/*
 * Entity for one order row in Analyst_Order, holding dealer, vehicle, component, option and audit
 * fields. The application supplies the key, CvosOrderRefId. A new instance gets a temporary "-"
 * plus GUID value, and IsNew reports true until a key without that leading dash is assigned.
 * Several JSON names and two column names differ from the property names. Validate checks the
 * instance against all of its data-annotation rules and returns the failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Precision.Common.Data
{
   [Table("Analyst_Order")]
   public class AnalystOrder : IOrder
   {
      /// <summary>
      /// True when the key is null or still carries the initializer's leading dash. It is unmapped,
      /// so it is computed on each read and never stored.
      /// </summary>
      [NotMapped]
      public bool IsNew => CvosOrderRefId?.StartsWith("-") ?? true;

      public int DealerID { get; set; }

      [Required, StringLength(10)]
      public string DealerCode { get; set; }

      [Required]
      [StringLength(50)]
      public string VehicleCatalogId { get; set; }

      //. NOTE: Keep this for now, it is default naming for AutoMapper in some cases
      [Obsolete("Use VehicleCatalogId instead", true), NotMapped]
      public string VehicleCatalogID { get => VehicleCatalogId; set => VehicleCatalogId = value; }

      [StringLength(50)]
      [Required]
      public string VehicleName { get; set; }

      /// <summary>
      /// CP-8181: Uniquely identify new AnalystOrders sent from Analyst.
      /// </summary>
      [JsonProperty("TmpCvosOrderRefId")]
      public string TmpCvosOrderRefId { get; set; }

      [Required, StringLength(10)]
      public string ModelLineId { get; set; }

      [Required, StringLength(5), JsonProperty("OrderNo")]
      public virtual string OrderNumber { get; set; }

      /// <summary>
      /// ASAP
      /// Backlog
      /// Committed
      /// </summary>
      [Required, StringLength(10)]
      public virtual string Priority { get; set; }

      /// <summary>
      /// With DatabaseGeneratedOption.None the database never fills this key, so the dash-prefixed
      /// GUID keeps each unsaved order unique. JSON output omits the property when it is null.
      /// </summary>
      [Key, StringLength(50), DatabaseGenerated(DatabaseGeneratedOption.None)]
      [JsonProperty("cvosOrderReference", NullValueHandling = NullValueHandling.Ignore)]
      public string CvosOrderRefId { get; set; } = "-" + Guid.NewGuid().ToString();


      /// <summary>
      /// Required without AllowEmptyStrings, so a null, empty or whitespace-only value fails with
      /// this message. PepID follows the same rule.
      /// </summary>
      [Required(ErrorMessage = "No WbdoId for Body"), StringLength(10)]
      public string BodyID { get; set; }

      [StringLength(10)]
      public string Body { get; set; }


      [Required(ErrorMessage = "No WbdoId for Pep"), StringLength(10), JsonProperty("CodeId")]
      public virtual string PepID { get; set; }

      [StringLength(10)]
      public virtual string Pep { get; set; }


      /// <summary>
      /// AllowEmptyStrings lets an empty string pass while null still fails. Paint, Trim and
      /// Wheelbase use the same rule.
      /// </summary>
      [Required(ErrorMessage = "No WbdoId for Engine", AllowEmptyStrings = true), StringLength(10)]
      public string EngineID { get; set; }

      [StringLength(10)]
      public string Engine { get; set; }


      [Required(ErrorMessage = "No WbdoId for Paint", AllowEmptyStrings = true), StringLength(10)]
      public string PaintID { get; set; }

      [StringLength(10)]
      public string Paint { get; set; }


      [Required(ErrorMessage = "No WbdoId for Trim", AllowEmptyStrings = true), StringLength(10)]
      public string TrimID { get; set; }

      [StringLength(10)]
      public string Trim { get; set; }


      [Required(ErrorMessage = "No WbdoId for Wheelbase", AllowEmptyStrings = true), StringLength(10)]
      public string WheelbaseID { get; set; }

      [StringLength(10)]
      public string Wheelbase { get; set; }


      [StringLength(10)]
      public string TransmissionID { get; set; }

      [StringLength(10)]
      public string Transmission { get; set; }


      public string Powertrain { get; set; }


      [StringLength(10)]
      public string CatalogCode { get; set; }


      [StringLength(10)]
      public string Entity { get; set; }


      public int? ReframingKey { get; set; }


      /// <summary>
      /// The ID list is stored in the Options column and the code list below in OptionCodes, so
      /// property and column names cross over.
      /// </summary>
      [StringLength(500), Column("Options")]
      public string OptionIDs { get; set; }

      [StringLength(500), Column("OptionCodes")]
      public string Options { get; set; }


      /// <summary>
      /// Set to local DateTime.Now when the object is constructed. CreatedOn gets the same default
      /// even though it is nullable.
      /// </summary>
      [Column(TypeName = "datetime")]
      public DateTime UpdatedOn { get; set; } = DateTime.Now;

      [Column(TypeName = "datetime")]
      public DateTime? UpdatedTs { get; set; }


      [Column(TypeName = "datetime")]
      public DateTime? CreatedOn { get; set; } = DateTime.Now;

      [StringLength(15)]
      public string Progress { get; set; }


      [MaxLength(250)]
      public string Message { get; set; }

      [Required, MaxLength(50)]
      public string CreatedBy { get; set; }

      [MaxLength(500)]
      public string Comment { get; set; }


      /// <summary>
      /// Explicit interface member: MarketOffering is reachable only through an IOrder reference,
      /// and it reads and writes Entity.
      /// </summary>
      string IOrder.MarketOffering { get => Entity; set => Entity = value; }


      public string VehicleKey { get; set; }

      /// <summary>
      /// Example: DealerID 12, DealerCode "ABC", catalog "X1" and an unsaved key give "12:ABC X1 -"
      /// followed by the GUID.
      /// </summary>
      public override string ToString() => $"{DealerID}:{DealerCode} {VehicleCatalogId} {CvosOrderRefId}";

      /// <summary>
      /// Returns true when no attribute fails. results is a new list on each call. Passing true
      /// checks every property's attributes, including lengths, not only Required.
      /// </summary>
      public bool Validate(out ICollection<ValidationResult> results)
      {
         var context = new ValidationContext(this);
         results = new List<ValidationResult>();
         return Validator.TryValidateObject(this, context, results, true);
      }
   }
}
