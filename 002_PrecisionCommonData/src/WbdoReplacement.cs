/*
 * Replacement rule for a catalog vehicle: for a property, an original code becomes a new code,
 * with option id, vehicle key and description; five properties map to columns whose names differ
 * from their own.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data {
    [Table("WBDO_Replacement")]
    public class WbdoReplacement
    {
        public string VehicleCatalogId { get; set; }

        [Column("ColumnName")] public string PropertyName { get; set; }

        [Column("Initial")] public string OriginalCode { get; set; }

        [Column("Replacement")] public string NewCode { get; set; }

        [Column("OptionCode")] public string OptionID { get; set; }

        public string VehicleKey { get; set; }

        [Column("UserDescription")] public string Description { get; set; }
    }
}
