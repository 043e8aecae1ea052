/*
 * Flat row from Vehicle_Entity describing one entity of a catalog vehicle: body, engine,
 * transmission, wheelbase and peps each appear as an Id column and as a matching text column, plus
 * a powertrain text; no key attribute is declared.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Vehicle_Entity")]
    public class VehicleEntity
    {
        public string VehicleCatalogId { get; set; }
        public string EntityId { get; set; }
        public string Description { get; set; }
        public string BodyId { get; set; }
        public string EngineId { get; set; }
        public string TransmissionId { get; set; }
        public string WheelbaseId { get; set; }
        public string PepIds { get; set; }
        public string Entity { get; set; }
        public string Body { get; set; }
        public string Engine { get; set; }
        public string Transmission { get; set; }
        public string Wheelbase { get; set; }
        public string Peps { get; set; }
        public string Powertrain { get; set; }
    }
}
