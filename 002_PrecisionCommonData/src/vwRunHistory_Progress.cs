/*
 * Progress of one application run: success count, nullable failure, pending and attempt counts,
 * last run time, and a result code with its result text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
	public class vwRunHistory_Progress
	{
		public int RunKey { get; set; }

		[StringLength(50)]
		public string AppName { get; set; }

		public int SuccessCount { get; set; }

		public int? FailureCount { get; set; }

		public int? PendingCount { get; set; }

		public DateTime? LastRan { get; set; }

		public short? ResultCode { get; set; }

		public int? Attempts { get; set; }

		/// <summary>
		/// MaxLength with no length lets Result hold text of any size.
		/// </summary>
		[MaxLength]
		public string Result { get; set; }
	}
}
