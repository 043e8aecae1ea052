/*
 * Maps one history row per VIN and dealer code, holding the vehicle's status, key dates and option
 * attributes. Most text fields are capped at 50 characters, and dates are stored without a time
 * part.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    public class VINDetailHistory
    {
        public int DealerID { get; set; }

        /// <summary>
        /// VIN (order 0) and DealerCode (order 1) together form the composite key, so the same VIN
        /// can have one row for each dealer.
        /// </summary>
        [Key, Column(Order = 0), StringLength(50)]
        public string VIN { get; set; }

        [Key, Column(Order = 1), StringLength(10)]
        public string DealerCode { get; set; }

        /// <summary>
        /// The date column type stores only the day, so any time of day on this value is not kept.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime LastChanged { get; set; }

        /// <summary>
        /// Vehicle is the one required text field besides the key parts.
        /// </summary>
        [Required, StringLength(50)]
        public string Vehicle { get; set; }

        public Int32 ModelYear { get; set; }

        [StringLength(50)]
        public string OrderType { get; set; }

        [StringLength(50)]
        public string Status { get; set; }

        /// <summary>
        /// This is held as text of up to 50 characters, not as a number, so it cannot be used in
        /// arithmetic as it stands.
        /// </summary>
        [StringLength(50)]
        public string DaysOnLot { get; set; }

        [StringLength(50)]
        public string Body { get; set; }

        [StringLength(50)]
        public string EquipmentGroup { get; set; }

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
        public string Boards { get; set; }

        [StringLength(50)]
        public string Tires { get; set; }

        [StringLength(50)]
        public string Tailgate { get; set; }

        [StringLength(50)]
        public string Emission { get; set; }

        /// <summary>
        /// DaysAgoSold and AllocationWeek are nullable, so a row can leave them empty, unlike
        /// ModelYear and DealerID, which always hold a number.
        /// </summary>
        public int? DaysAgoSold { get; set; }
        public int? AllocationWeek { get; set; }

        /// <summary>
        /// This and the four date fields that follow are nullable date-only columns.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? ScheduledDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? ProductionDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? ShipDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? ArrivalDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? SoldDate { get; set; }

        /// <summary>
        /// PriorDealer has the same 10-character limit as DealerCode.
        /// </summary>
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

        [StringLength(50)]
        public string Option1 { get; set; }

        [StringLength(50)]
        public string Option2 { get; set; }

        [StringLength(50)]
        public string Option3 { get; set; }

        [StringLength(50)]
        public string Package1 { get; set; }

        [StringLength(50)]
        public string Package2 { get; set; }

        [StringLength(50)]
        public string Package3 { get; set; }

    }

}
