/*
 * Category names, each unique as the key, with a required GroupSort byte, so sort values range
 * from 0 to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_Category")]
    public class FastTurn_Category
    {
        [Key]
        [Required]
        [StringLength(50)]
        public string Category { get; set; }

        [Required]
        public byte GroupSort { get; set; }
    }
}
