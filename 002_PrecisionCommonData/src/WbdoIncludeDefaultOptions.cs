/*
 * Maps the Wbdo_Include_Default_Options table of WBDO codes and descriptions; marked Obsolete as
 * an error, so any reference to this type fails to compile.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Wbdo_Include_Default_Options")]
    [Obsolete("Use Wbdo_Translation instead", true)]
    public class WbdoIncludeDefaultOptions
    {
        [Required]
        [Key]
        [StringLength(50)]
        public string WbdoCode { get; set; }

        [StringLength(150)]
        public string Description { get; set; }
    }
}
