/*
 * One shared password entry with its last update time; Id maps to the ID column and GlobalPassword
 * is required, up to 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Global_Password")]
    public class Global_Password
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [Column("GlobalPassword")]
        [StringLength(50)]
        public string GlobalPassword { get; set; }

        [Column(TypeName = "datetime")] public DateTime UpdatedOn { get; set; }
    }
}
