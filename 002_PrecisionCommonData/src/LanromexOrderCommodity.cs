/*
 * Maps one row of Lanromex_Order_Commodity, many of which can belong to a single order; Type and
 * Desc are both required, and Desc allows up to 150 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Lanromex_Order_Commodity")]
    public class LanromexOrderCommodity
    {
        public int ID { get; set; }
        /// <summary>
        /// OrderID is the foreign key to LanromexOrder by naming convention.
        /// </summary>
        public int OrderID { get; set; }
        [Required]
        [StringLength(50)]
        public string Type { get; set; }
        [Required]
        [StringLength(150)]
        public string Desc { get; set; }

        public virtual LanromexOrder LanromexOrder { get; set; }
    }
}
