/*
 * Entity over the vwWbdo_Translation view, with a child collection of per-build rows from
 * vwWbdo_Translation_Build. Equality and hashing depend on WersCode and ConcepCode alone. The
 * members marked obsolete as errors are unmapped and cannot be referenced from compiled code.
 * Among them, InitArrays splits the old pipe-delimited fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   [Table("vwWbdo_Translation")]
   public class WbdoTranslation
   {
        [Obsolete("CP-55: Use WersCode instead", true)]
        [NotMapped]
        public string WbdoID { get; set; }

        [StringLength(150)]
        [Obsolete("CP-55: Use VehicleKey instead", true)]
        [NotMapped]
        public string VehicleCatalogId { get; set; }

        [Obsolete("CP-55: Use Description instead", true)]
        [NotMapped]
        [StringLength(150)]
        public string UserDescription { get; set; }

        [Obsolete("CP-55: Use ConcepCode instead", true)]
        [NotMapped]
        [StringLength(10)]
        public string ConcepId { get; set; }

        [Obsolete("CP-55: No longer in use", true)]
        [NotMapped]
        public byte ImportRank { get; set; } = 0;

        [Obsolete("CP-55: No longer in use", true)]
        [NotMapped]
        [Column("ImportBuild")]
        public string Restrictions { get; set; }

        [Obsolete("CP-55: No longer in use", true)]
        [NotMapped]
        public string State { get; set; }

        [Obsolete("CP-55: No longer in use", true)]
        [NotMapped]
        public string[] RestrictionArray { get; private set; }

        [Obsolete("CP-55: No longer in use", true)]
        [NotMapped]
        public string[] StateArray { get; private set; }

        [Obsolete("CP-55: Use Packages instead", true)]
        [StringLength(200)]
        [NotMapped]
        public string IgnoreOnPackages { get; set; }

        public string WersCode { get; set; }

        public string VehicleKey { get; set; }

        public string ConcepCode { get; set; }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only description when validated.
        /// </summary>
        [Required]
        [StringLength(150)]
        public string Description { get; set; }

        [StringLength(50)]
        public string Category { get; set; }

        /// <summary>
        /// If null then allowed on all packages
        /// </summary>
        public string Packages { get; set; }

        /// <summary>
        /// Null means information is not known in WBDO
        /// </summary>
        public bool? GlobalHide { get; set; }

        /// <summary>
        /// Starts as an empty list, so a newly constructed translation has a non-null Builds.
        /// </summary>
        public ICollection<WbdoTranslationBuild> Builds { get; set; } = new List<WbdoTranslationBuild>();

        /// <summary>
        /// Example: ConcepCode "C1" and Description "Paint" give "C1 (Paint)".
        /// </summary>
        public override string ToString() => ConcepCode + " (" + Description + ")";

        /// <summary>
        /// Two translations are equal when both WersCode and ConcepCode match.
        /// </summary>
        public override bool Equals(object obj) => obj is WbdoTranslation other && other.WersCode == WersCode && other.ConcepCode == ConcepCode;

        /// <summary>
        /// Consistent with Equals, because equal pairs concatenate to the same string. Nulls
        /// concatenate as empty, and different splits can collide: "AB"+"C" and "A"+"BC" both hash
        /// "ABC" but are not equal.
        /// </summary>
        public override int GetHashCode() => (WersCode + ConcepCode).GetHashCode();

        [Obsolete("No longer in use", true)]
        public void InitArrays()
        {
            // Each field is split on '|' and trimmed, so "a | b" becomes ["a", "b"]. A null field
            // yields an empty array.
            RestrictionArray = Restrictions?.Split('|')?.Select(x => x.Trim())?.ToArray() ?? Array.Empty<string>();
            StateArray = State?.Split('|')?.Select(x => x.Trim())?.ToArray() ?? Array.Empty<string>();
        }
   }

   /// <summary>
   /// One build row for a WersCode and VehicleKey, with its own Hide flag and Packages value.
   /// </summary>
   [Table("vwWbdo_Translation_Build")]
   public class WbdoTranslationBuild
   {
        public string WersCode { get; set; }

        public string VehicleKey { get; set; }

        public string Build { get; set; }

        public bool Hide { get; set; }

        public string Packages { get; set; }
   }
}
