/*
 * Row type pairing an Initial value with a Replacement value for a Vehicle; only Field is
 * optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
    public class VINFileReplacements
    {
        /// <summary>
        /// By the EF naming convention, a property called Id is the key.
        /// </summary>
        public Int32 Id { get; set; }
        [Required, StringLength(50)]
        public string Vehicle { get; set; }
        [Required, StringLength(10)]
        public string Initial { get; set; }
        [Required, StringLength(10)]
        public string Replacement { get; set; }
        [StringLength(10)]
        public string Field { get; set; }
    }

}
