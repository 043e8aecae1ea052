/*
 * Maps one row of the FastTurn_Comp_Problems table, recording a problem message against a dealer,
 * a compilation file and a vehicle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("FastTurn_Comp_Problems")]
    public class FastTurn_Comp_Problems
    {
        [Key]
        public int Id { get; set; }
        public string DealerCode { get; set; }
        public string DealerName { get; set; }
        public string CompilationFile { get; set; }
        public string VehicleName { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no update time.
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
    }
}
