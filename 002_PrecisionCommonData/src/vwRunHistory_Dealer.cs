/*
 * One row of run history per dealer for an application: run key, dealer name, success count, and
 * nullable failure, pending, last run and total values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
	public class vwRunHistory_Dealer {
		public int RunKey { get; set; }

		[StringLength(50)]
		public string AppName { get; set; }

		public int DealerID { get; set; }

		[StringLength(50)]
		public string DealerName { get; set; }

		/// <summary>
		/// Only SuccessCount is non-nullable; the other counts may be null.
		/// </summary>
		public int SuccessCount { get; set; }

		public int? FailureCount { get; set; }

		public int? PendingCount { get; set; }

		public DateTime? LastRan { get; set; }

		public int? Total { get; set; }
	}
}
