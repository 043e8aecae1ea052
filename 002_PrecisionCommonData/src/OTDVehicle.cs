/*
 * Maps the Vehicle_OTD table's model line, catalog, allocation code, name and country
 * availability; the Obsolete attribute is set as an error, so any reference to this type fails to
 * compile.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Vehicle_OTD")]
    [Obsolete("CP-50: Use Vehicle instead", true)]
    public class OTDVehicle
    {
        [Key] public string OTDModelLineId { get; set; }

        public string CatalogId { get; set; }

        public string RegAllocVlCode { get; set; }

        public string OTDVehicleName { get; set; }

        public bool AvailableInUS { get; set; }

        public bool AvailableInCanada { get; set; }
    }
}
