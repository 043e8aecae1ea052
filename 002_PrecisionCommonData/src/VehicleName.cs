/*
 * Maps a vehicle name as used in reports, which is the key, to its standard and client names, each
 * up to 150 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Vehicle_Name")]
    public class VehicleName
    {
        [StringLength(150)]
        [Key]
        public string ReportVehicleName { get; set; }

        [StringLength(150)]
        public string StandardVehicleName { get; set; }

        [StringLength(150)]
        public string ClientVehicleName { get; set; }
    }
}
