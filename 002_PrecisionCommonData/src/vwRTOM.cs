/*
 * Maps the vwRTOM view with an eleven-column composite key, so only FileName lies outside the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("vwRTOM")]
    public class vwRTOM
    {
        /// <summary>
        /// Column Order numbers fix each key part's position in the composite key, from 0 (ID) to
        /// 10 (CreatedDateTime).
        /// </summary>
        [Key, Column(Order = 0), StringLength(83)]
        public string ID { get; set; }

        [StringLength(50)]
        public string FileName { get; set; }

        [Key, Column(Order = 1)]
        public DateTime ReportDate { get; set; }

        /// <summary>
        /// DatabaseGenerated None means EF expects this number from the data rather than from the
        /// database.
        /// </summary>
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DealerID { get; set; }

        [Key, Column(Order = 3), StringLength(15)]
        public string DealerCode { get; set; }

        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 ModelYear { get; set; }

        [Key, Column(Order = 5), StringLength(7)]
        public string ProdCycle { get; set; }

        [Key, Column(Order = 6), StringLength(5)]
        public string Week { get; set; }

        [Key, Column(Order = 7), StringLength(50)]
        public string Vehicle { get; set; }

        /// <summary>
        /// Byte limits Allocation and Scheduled to the range 0 to 255.
        /// </summary>
        [Key, Column(Order = 8)]
        public Byte Allocation { get; set; }

        [Key, Column(Order = 9)]
        public Byte Scheduled { get; set; }

        /// <summary>
        /// smalldatetime keeps only minute precision, so seconds are lost.
        /// </summary>
        [Key, Column(Order = 10, TypeName = "smalldatetime")]
        public DateTime CreatedDateTime { get; set; }
    }
}
