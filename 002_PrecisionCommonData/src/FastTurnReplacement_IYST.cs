/*
 * Vehicle-specific pair of an old value and its replacement; NewValue allows 150 characters
 * against 200 for OldValue.
 */
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
    public class FastTurnReplacement_IYST
    {
        [StringLength(50)] public string Vehicle { get; set; }

        [StringLength(200)] public string OldValue { get; set; }

        [StringLength(150)] public string NewValue { get; set; }
    }
}
