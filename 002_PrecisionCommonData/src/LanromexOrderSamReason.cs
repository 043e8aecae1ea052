/*
 * Holds one required Code and Value pair that belongs to an order through OrderID; with no Table
 * attribute, its table name comes from EF Core conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    public class LanromexOrderSamReason
    {
        public int ID { get; set; }
        public int OrderID { get; set; }
        [Required]
        [StringLength(250)]
        public string Value { get; set; }
        [Required]
        [StringLength(10)]
        public string Code { get; set; }

        public virtual LanromexOrder LanromexOrder { get; set; }
    }
}
