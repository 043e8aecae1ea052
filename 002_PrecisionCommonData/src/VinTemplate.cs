using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    /// <summary>
    /// Maps an Excel/CSV field to a database table field
    /// </summary>
    [Table("VIN_Template")]
    public class VinTemplate
    {
        /// <summary>
        /// Keyed on the file column name, so each column maps to exactly one table column.
        /// </summary>
        [Key] public string VinFileColumnName { get; set; }

        [Required]
        [StringLength(50)]
        public string VinTableColumnName { get; set; }
    }
}
