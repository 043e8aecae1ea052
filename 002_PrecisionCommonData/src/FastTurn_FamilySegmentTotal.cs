/*
 * Maps a FastTurn_FamilySegment_Total row: a dealer, vehicle and family segment with its index and
 * dealer inventory sum.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

[Table("FastTurn_FamilySegment_Total")]
public class FastTurn_FamilySegmentTotal
{
    /// <summary>
    /// Never stored. Starts at -1 on each new instance.
    /// </summary>
    [NotMapped]
    public int IncrementFamilySegmentTotalProposedIndex { get; set; } = -1;
    public int DealerID { get; set; }
    public string Vehicle { get; set; }
    public string FamilySegment { get; set; }
    public int FamilySegmentTotalIndex { get; set; }
    public int DealerInventoryTotalSum { get; set; }
}
