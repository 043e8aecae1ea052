/*
 * Row describing a text substitution: a required InitialValue paired with an optional
 * ReplacementValue, grouped by a required Action and optionally narrowed by Vehicle and
 * FieldValue.
 */
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
    public class EmailReplacements
    {
        public int Id { get; set; }

        [Required] [StringLength(100)] public string Action { get; set; }

        [Required] [StringLength(100)] public string InitialValue { get; set; }

        [StringLength(100)] public string ReplacementValue { get; set; }

        [StringLength(50)] public string Vehicle { get; set; }

        [StringLength(50)] public string FieldValue { get; set; }
    }
}
