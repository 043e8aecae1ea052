/*
 * Entity for one row of a historical preview extract, per dealer, model year, vehicle line, body
 * and item on a report date. Its composite key has nine columns in this order: ReportDate,
 * DealerID, DealerCode, ModelYear, Scheduled, VehicleLine, Body, Item and CreatedDateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data.Historical {
	public class ExtractAMPreview {
		[StringLength(50)]
		public string FileName { get; set; }

		[Key, Column(Order = 0)]
		public DateTime ReportDate { get; set; }

		/// <summary>
		/// DatabaseGeneratedOption.None makes the caller supply DealerID, since Entity Framework
		/// would otherwise treat a single int key part as generated.
		/// </summary>
		[Key, Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int DealerID { get; set; }

		[Key, Column(Order = 2), StringLength(15)]
		public string DealerCode { get; set; }

		[Key, Column(Order = 3)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public short ModelYear { get; set; }

		[Key, Column(Order = 4)]
		public bool Scheduled { get; set; }

		[Key, Column(Order = 5), StringLength(50)]
		public string VehicleLine { get; set; }

		[Key, Column(Order = 6), StringLength(25)]
		public string Body { get; set; }

		[Key, Column(Order = 7), StringLength(25)]
		public string Item { get; set; }

		[StringLength(25)]
		public string OrderType { get; set; }

		[StringLength(6)]
		public string DealerPriority { get; set; }

		[StringLength(10)]
		public string OrderSource { get; set; }

		/// <summary>
		/// Mapped to a SQL date column, so any time of day is not stored.
		/// </summary>
		[Column(TypeName = "date")]
		public DateTime? AssignedBuildWeek { get; set; }

		[StringLength(150)]
		public string ReasonCode { get; set; }

		public string ReasonDesc { get; set; }

		/// <summary>
		/// CreatedDateTime is the last key part and maps to smalldatetime, which stores to the
		/// minute, so rows created within one minute share this key part.
		/// </summary>
		[Key, Column(Order = 8, TypeName = "smalldatetime")]
		public DateTime CreatedDateTime { get; set; }
	}
}
