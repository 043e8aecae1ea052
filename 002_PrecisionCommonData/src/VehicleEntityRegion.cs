/*
 * Links a catalog vehicle and entity to a region code with its peps; DownloadedOn defaults to
 * local time when the object is created.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Vehicle_Entity_Region")]
    public class VehicleEntityRegion
    {
        public string VehicleCatalogId { get; set; }

        public string RegionCode { get; set; }

        public string EntityId { get; set; }

        public string Peps { get; set; }

        public DateTime DownloadedOn { get; set; } = DateTime.Now;
    }
}
