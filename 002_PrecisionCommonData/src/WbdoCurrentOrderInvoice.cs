/*
 * Maps one invoice per CvosOrderRefId, keeping the raw invoice JSON with its dealer and catalog.
 * It also records attempt count, last attempt time and error text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Wbdo_Current_Order_Invoice")]
    public class WbdoCurrentOrderInvoice
    {
        /// <summary>
        /// The key is supplied by the caller, not generated by the database, and is limited to 50
        /// characters.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(50)]
        public string CvosOrderRefId { get; set; }
        [Required]
        public int DealerID { get; set; }
        [Required]
        public string DealerCode { get; set; }
        public string InvoiceJson { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime UpdatedTs { get; set; }
        [StringLength(50), Required]
        public string VehicleCatalogId { get; set; }
        public DateTime? LastAttemptedOn { get; set; }
        public int AttemptCount { get; set; }
        public string Error { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime UpdatedOn { get; set; } = DateTime.Now;
    }
}
