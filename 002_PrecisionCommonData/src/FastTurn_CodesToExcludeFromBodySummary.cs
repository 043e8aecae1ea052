/*
 * Body codes to leave out, with region and description; BodyCode is the key, so a code appears
 * once whatever its region.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_CodesToExcludeFromBodySummary")]
    public class FastTurn_CodesToExcludeFromBodySummary
    {
        [Key] public string BodyCode { get; set; }

        public string RegionCode { get; set; }

        public string Description { get; set; }
    }
}
