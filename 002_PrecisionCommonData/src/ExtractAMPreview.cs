/*
 * Maps the historical preview shape to Extract_AMPreview, adding an ID column and an unmapped
 * Index that starts at -1.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Precision.Common.Data.Historical;

namespace Precision.Common.Data
{
   [Table("Extract_AMPreview")]
   public class ExtractAMPreview : Common.Data.Historical.ExtractAMPreview
   {
      public int ID { get; set; }

      [NotMapped]
      public int Index { get; set; } = -1;
   }
}
