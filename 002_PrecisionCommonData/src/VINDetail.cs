/*
 * Entity for Vin_Detail: one vehicle record per row, tied to a dealer by DealerID and DealerCode,
 * holding its VIN, order details, status, equipment as short text codes, and scheduled,
 * production, ship, arrival and sold dates. Most text columns are capped at 50 characters and
 * optional; among the strings only Vehicle is required. Pep is an in-memory alias for
 * EquipmentGroup with no column of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Vin_Detail")]
    public class VINDetail
    {
        [Key]
        public int ID { get; set; }

        public int DealerID { get; set; }

        /// <summary>
        /// A single character rather than a bool, so any char value can be stored.
        /// </summary>
        public char Available { get; set; }

        /// <summary>
        /// Mapped to a date column, so any time of day is dropped when saved.
        /// </summary>
        [Column(TypeName = "date")] public DateTime CreatedDateTime { get; set; }

        [Required]
        [StringLength(50)]
        public string Vehicle { get; set; }

        public int ModelYear { get; set; }

        [StringLength(10)]
        public string DealerCode { get; set; }

        [StringLength(50)]
        public string VIN { get; set; }

        [StringLength(50)]
        public string OrderType { get; set; }

        [StringLength(50)]
        public string OrderNumber { get; set; }

        [StringLength(50)]
        public string Status { get; set; }

        /// <summary>
        /// Held as text, not a number, so it sorts as text unless parsed first.
        /// </summary>
        [StringLength(50)]
        public string DaysOnLot { get; set; }

        [StringLength(50)]
        public string Body { get; set; }

        [StringLength(50)]
        public string EquipmentGroup { get; set; }

        /// <summary>
        /// Reads and writes EquipmentGroup directly, so both names always show the same value;
        /// NotMapped keeps EF from adding a second column.
        /// </summary>
        [NotMapped]
        public string Pep
        {
            get => this.EquipmentGroup;
            set => this.EquipmentGroup = value;
        }

        [StringLength(50)]
        public string Engine { get; set; }

        [StringLength(50)]
        public string Trans { get; set; }

        [StringLength(50)]
        public string Paint { get; set; }

        [StringLength(50)]
        public string TuTone { get; set; }

        [StringLength(50)]
        public string Trim { get; set; }

        [StringLength(50)]
        public string Wheelbase { get; set; }

        [StringLength(50)]
        public string Tow { get; set; }

        [StringLength(50)]
        public string Wheels { get; set; }

        [StringLength(50)]
        public string Axle { get; set; }

        [StringLength(50)]
        public string Tires { get; set; }

        [StringLength(50)]
        public string Emission { get; set; }

        public int? DaysAgoSold { get; set; }

        public int? AllocationWeek { get; set; }

        /// <summary>
        /// Each of these dates is nullable and date-only, left null when absent.
        /// </summary>
        [Column(TypeName = "date")] public DateTime? ScheduledDate { get; set; }

        [Column(TypeName = "date")] public DateTime? ProductionDate { get; set; }

        [Column(TypeName = "date")] public DateTime? ShipDate { get; set; }

        [Column(TypeName = "date")] public DateTime? ArrivalDate { get; set; }

        [Column(TypeName = "date")] public DateTime? SoldDate { get; set; }

        [StringLength(10)]
        public string PriorDealer { get; set; }

        [StringLength(50)]
        public string Trade { get; set; }

        [StringLength(50)]
        public string OrderSource { get; set; }

        [StringLength(50)]
        public string Roof { get; set; }

        [StringLength(50)]
        public string Navigation { get; set; }

        /// <summary>
        /// Option1 - Option3
        /// </summary>
        [StringLength(50)]
        public string Option1 { get; set; }

        [StringLength(50)]
        public string Option2 { get; set; }

        [StringLength(50)]
        public string Option3 { get; set; }

        /// <summary>
        /// Package1 - Package3
        /// </summary>
        [StringLength(50)]
        public string Package1 { get; set; }

        [StringLength(50)]
        public string Package2 { get; set; }

        [StringLength(50)]
        public string Package3 { get; set; }

        /// <summary>
        /// Wider than the other text columns, allowing up to 800 characters.
        /// </summary>
        [StringLength(800)]
        public string Extra { get; set; }
    }
}
