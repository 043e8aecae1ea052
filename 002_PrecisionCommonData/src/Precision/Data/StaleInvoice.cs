/*
 * Carries an invoice's dealer, vehicle and retry details, but equality and hashing use only
 * CvosOrderRefId, so sets and dictionaries treat invoices that share that reference as one item.
 */
using System;

namespace Precision.Data
{
	public class StaleInvoice
	{
		public string CvosOrderRefId { get; set; } = string.Empty;
		public string DealerName { get; set; } = string.Empty;
		public string DealerCode { get; set; } = string.Empty;
		public string VehicleName { get; set; } = string.Empty;
		public DateTime? LastAttemptedOn { get; set; }
		public DateTime CreatedDate { get; set; }
		public int AttemptCount { get; set; }

		public int Priority { get; set; }

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return obj is StaleInvoice inv && inv.CvosOrderRefId == CvosOrderRefId;
		}

		public override int GetHashCode()
		{
			return CvosOrderRefId.GetHashCode();
		}
	}
}
