/*
 * Maps rows of the POF_Anchor_Columns table: a vehicle, a column name and its options text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("POF_Anchor_Columns")]
    public class AnchorColumn
    {
        /// <summary>
        /// Only the property name differs; the database column is Vehicle.
        /// </summary>
        [Column("Vehicle")]
        public string VehicleName { get; set; }

        public string ColumnName { get; set; }

        public string Options { get; set; }
    }
}
