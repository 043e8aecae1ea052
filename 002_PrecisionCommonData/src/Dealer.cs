/*
 * Entity for the Dealer table: a dealer's name, login name, optional password and flags, plus its
 * DealerCode rows, which EF links back through DealerCode.Dealer and the DealerId foreign key.
 */
using System;
using System.Collections.Generic;

namespace Precision.Common.Data
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("Dealer")]
    public class Dealer
    {
        [Required] public bool UseGlobalPassword { get; set; } = true;

        [Required] public bool Enabled { get; set; } = true;

        /// <summary>
        /// Starts DealerCode as an empty set, so codes can be added to a new dealer before any
        /// database load.
        /// </summary>
        public Dealer()
        {
            this.DealerCode = new HashSet<DealerCode>();
        }

        public int DealerID { get; set; }

        [Required]
        [StringLength(50)]
        public string DealerName { get; set; }

        /// <summary>
        /// A single text column kept apart from the DealerCode collection; nothing here keeps the
        /// two in step.
        /// </summary>
        [StringLength(50)]
        public string DealerCodes { get; set; }

        [Required]
        [StringLength(50)]
        public string UserName { get; set; }

        [StringLength(50)]
        public string Password { get; set; }

        public bool PasswordExpired { get; set; }

        [Column(TypeName = "datetime")] public DateTime? UpdatedOn { get; set; }

        [InverseProperty("Dealer")]
        public virtual ICollection<DealerCode> DealerCode { get; set; }
    }
}
