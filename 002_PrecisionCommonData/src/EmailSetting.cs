/*
 * Name-value setting in Email_Settings, keyed by Property so each name holds one Value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Email_Settings")]
    public class EmailSetting
    {
        [Key] public string Property { get; set; }

        public string Value { get; set; }
    }
}
