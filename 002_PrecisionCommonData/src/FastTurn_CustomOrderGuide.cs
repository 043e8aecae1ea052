/*
 * Per-vehicle category and subcategory codes with a required HTML color and optional sort text;
 * CategoryCode and SubCategoryCode map to the Col1Code and Col2Code columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_CustomOrderGuide")]
    public class FastTurn_CustomOrderGuide
    {
        [Required]
        [StringLength(50)]
        public string Vehicle { get; set; }

        [Required]
        [StringLength(100)]
        [Column("Col1Code")]
        public string CategoryCode { get; set; }

        [Required]
        [StringLength(100)]
        [Column("Col2Code")]
        public string SubCategoryCode { get; set; }

        /// <summary>
        /// Sort is text, so "10" orders before "9" unless it is parsed first.
        /// </summary>
        [StringLength(10)]
        public string Sort { get; set; }

        [Required]
        [StringLength(10)]
        public string HTMLColor { get; set; }
    }
}
