/*
 * Settings from IDP_Settings, each row pairing an AppName and Property with a Value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("IDP_Settings")]
    public class IDPSettings
    {
        public string AppName { get; set; }

        public string Property { get; set; }

        public string Value { get; set; }
    }
}
