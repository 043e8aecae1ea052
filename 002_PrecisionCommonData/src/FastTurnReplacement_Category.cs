/*
 * Maps an old category name to a new one; keyed on OldCategoryName, so each old name has one
 * replacement, which may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_Replacement_Category")]
    public class FastTurnReplacement_Category
    {
        [Key]
        [Required]
        [StringLength(50)]
        public string OldCategoryName { get; set; }

        [StringLength(50)]
        public string NewCategoryName { get; set; }
    }
}
