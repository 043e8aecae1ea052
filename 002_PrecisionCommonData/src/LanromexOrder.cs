/*
 * Defines the Entity Framework entity for one row of the Lanromex_Order table, with
 * attribute-driven required and length rules and two child collections. Commodity and Sam reason
 * rows link back to it through their OrderID, and the StringLength limits here are the maximums
 * SQLExceptionCleaner truncates values to before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Lanromex_Order")]
    public class LanromexOrder
    {
        /// <summary>
        /// Starts both child collections as empty sets, so children can be added to a new order
        /// without a null check.
        /// </summary>
        public LanromexOrder()
        {
            LanromexOrderCommodity = new HashSet<LanromexOrderCommodity>();
            LanromexOrderSamReason = new HashSet<LanromexOrderSamReason>();
        }

        /// <summary>
        /// The key is not generated by the database, so the caller must set ID before inserting,
        /// and two orders with the same ID conflict on save.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [Required]
        [StringLength(10)]
        public string DealerCode { get; set; }
        [Required]
        [StringLength(50)]
        public string VehicleLine { get; set; }
        /// <summary>
        /// VIN and CvosOrderReference are optional and may be null, unlike the required codes
        /// around them.
        /// </summary>
        [StringLength(20)]
        public string VIN { get; set; }
        [StringLength(10)]
        public string CvosOrderReference { get; set; }
        [Required]
        [StringLength(10)]
        public string OrderNo { get; set; }
        public int ModelYear { get; set; }
        [Required]
        [StringLength(10)]
        public string Type { get; set; }
        [Required]
        [StringLength(10)]
        public string TypeCode { get; set; }
        [Required]
        [StringLength(10)]
        public string Priority { get; set; }
        [Required]
        [StringLength(50)]
        public string Status { get; set; }
        [Required]
        [StringLength(50)]
        public string StatusCode { get; set; }
        [Required]
        [StringLength(10)]
        public string BodyID { get; set; }
        [Required]
        [StringLength(50)]
        public string Body { get; set; }
        [Required]
        [StringLength(10)]
        public string CodeID { get; set; }
        [Required]
        [StringLength(10)]
        public string Code { get; set; }
        [Required]
        [StringLength(10)]
        public string EngineID { get; set; }
        [Required]
        [StringLength(50)]
        public string Engine { get; set; }
        [Required]
        [StringLength(10)]
        public string TransmissionID { get; set; }
        [Required]
        [StringLength(50)]
        public string Transmission { get; set; }
        [Required]
        [StringLength(10)]
        public string WheelBaseID { get; set; }
        [Required]
        [StringLength(50)]
        public string WheelBase { get; set; }
        [StringLength(10)]
        public string PaintID { get; set; }
        [StringLength(150)]
        public string Paint { get; set; }
        [StringLength(10)]
        public string TrimID { get; set; }
        [StringLength(50)]
        public string Trim { get; set; }
        [StringLength(50)]
        public string MessageFlag { get; set; }
        /// <summary>
        /// ReceiptDate is kept as text of up to 50 characters rather than as a date, so nothing
        /// here parses or checks it as a date.
        /// </summary>
        [StringLength(50)]
        public string ReceiptDate { get; set; }
        /// <summary>
        /// Stored in a SQL date column, so any time-of-day part is dropped when saved.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? BuildWeek { get; set; }
        [Column(TypeName = "date")]
        public DateTime? BuildDate { get; set; }
        public bool LockOrder { get; set; }
        [StringLength(10)]
        public string CatalogId { get; set; }
        [StringLength(10)]
        public string Catalog { get; set; }
        [Column(TypeName = "date")]
        public DateTime? ScheduledDate { get; set; }
        /// <summary>
        /// UpdatedOn is non-nullable, so an order whose UpdatedOn was never set is saved with the
        /// default DateTime date rather than null.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime UpdatedOn { get; set; }

        /// <summary>
        /// Virtual navigations allow EF Core lazy-loading proxies when those are enabled.
        /// </summary>
        public virtual ICollection<LanromexOrderCommodity> LanromexOrderCommodity { get; set; }
        public virtual ICollection<LanromexOrderSamReason> LanromexOrderSamReason { get; set; }
    }
}
