/*
 * Two views of vehicle data: Vehicle reads the vwCurrentVehicles view and takes all its members
 * from VehicleBase and IVehicle, while RawVehicle maps the Vehicle table keyed by CatalogId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;

    [Table("vwCurrentVehicles")]
    public class Vehicle : VehicleBase, IVehicle
    {
    }

    [Table("Vehicle")]
    public class RawVehicle
    {
        [StringLength(100)] [Key] public string CatalogId { get; set; }

        [Required]
        [StringLength(10)]
        public string ModelLineId { get; set; }

        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        [Required]
        [StringLength(10)]
        public string Brand { get; set; }

        [StringLength(1)]
        public string VehicleType { get; set; }

        public int Year { get; set; }

        public bool Orderable { get; set; }

        public bool IsNew { get; set; }

        /// <summary>
        /// Joins ModelLineId and Year with a hyphen, e.g. "ML1" and 30 give "ML1-30".
        /// </summary>
        public string ModelAndYear => $"{ModelLineId}-{Year}";

        public bool IsVisible { get; set; } = true;

        public bool HasEntity { get; set; }

        public bool AvailableInUS { get; set; } = true;

        public bool AvailableInCanada { get; set; } = true;

        public bool IsIR { get; set; }

        public string WholesaleGasCode { get; set; }
        public string WholesaleElecCode { get; set; }

        public string VehicleKey { get; set; }

        public DateTime? IrStartDateUS { get; set; }
        public DateTime? IrStartDateCAN { get; set; }

        /// <summary>
        /// VehicleKey is only filled by this call and isn't refreshed when Name or Year change;
        /// e.g. Name "Alpha" and Year 30 give "Alpha|30".
        /// </summary>
        public void SetVehicleKey()
        {
            VehicleKey = $"{Name}|{Year}";
        }
    }
}
