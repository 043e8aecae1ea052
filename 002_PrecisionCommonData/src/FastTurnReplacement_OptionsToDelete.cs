/*
 * Lists an option to remove for a vehicle, with a numeric Id key and DeleteForPepOrBC held as free
 * text up to 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Precision.Common.Data
{
    public class FastTurnReplacement_OptionsToDelete
    {
        [Key] public int Id { get; set; }

        [StringLength(50)] public string Vehicle { get; set; }

        [StringLength(200)] public string OptionToDelete { get; set; }

        [StringLength(50)] public string DeleteForPepOrBC { get; set; }
    }
}
