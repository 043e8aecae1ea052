/*
 * Assigns a one-character PTGrouping to a vehicle, body code and pep code, all required; the model
 * declares no key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_PTGrouping_Lookup")]
    public class FastTurn_PowertrainLookup
    {
        [Required]
        [StringLength(50)]
        public string Vehicle { get; set; }

        [Required] [StringLength(5)] public string BodyCode { get; set; }

        [Required]
        [StringLength(5)]
        public string PepCode { get; set; }

        [Required]
        [StringLength(1)]
        public char PTGrouping { get; set; }
    }
}
