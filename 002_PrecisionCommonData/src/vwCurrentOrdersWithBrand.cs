/*
 * Entity mapped to the view vwCurrentOrdersWithBrand, one current order row with its dealer's
 * brand. The composite key has eight columns in this order: DealerCode, CvosOrderRefId,
 * OrderSource, OrderNumber, Type, Priority, Status and SummaryDownloadedOn.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
	[Table("vwCurrentOrdersWithBrand")]
	public class vwCurrentOrdersWithBrand
	{
		[Key, Column(Order = 0)] [StringLength(10)]
		public string DealerCode { get; set; }

		[StringLength(50)]
		public string VehicleCatalogID { get; set; }

		[Key, Column(Order = 1)] [StringLength(50)]
		public string CvosOrderRefId { get; set; }

		[Key, Column(Order = 2)] [StringLength(50)]
		public string OrderSource { get; set; }

		[Key, Column(Order = 3)] [StringLength(5)]
		public string OrderNumber { get; set; }

		/// <summary>
		/// ModelYear is nullable and not part of the key, unlike the ModelYear key column of the
		/// historical preview entity.
		/// </summary>
		public short? ModelYear { get; set; }

		[Key, Column(Order = 4)] [StringLength(10)]
		public string Type { get; set; }

		[Key, Column(Order = 5)] [StringLength(10)]
		public string Priority { get; set; }

		[Key, Column(Order = 6)] [StringLength(50)]
		public string Status { get; set; }

		[StringLength(10)]
		public string Body { get; set; }

		[StringLength(10)]
		public string PEP { get; set; }

		[StringLength(10)]
		public string Paint { get; set; }

		[StringLength(10)]
		public string Trim { get; set; }

		[StringLength(10)]
		public string Engine { get; set; }

		[StringLength(10)]
		public string Transmission { get; set; }

		[StringLength(10)]
		public string Wheelbase { get; set; }

		[StringLength(10)]
		public string PreviewStatus { get; set; }

		/// <summary>
		/// Since the download time is a key part, rows that differ only in SummaryDownloadedOn are
		/// separate entities.
		/// </summary>
		[Key, Column(Order = 7)]
		public DateTime SummaryDownloadedOn { get; set; }

		/// <summary>
		/// MaxLength with no length maps to the provider's largest string column.
		/// </summary>
		[MaxLength]
		public string Options { get; set; }

		/// <summary>
		/// CreatedDate maps to a date column and drops the time, while UpdatedTs and
		/// DetailsDownloadedOn keep the full time.
		/// </summary>
		[Column(TypeName = "date")]
		public DateTime? CreatedDate { get; set; }

		public DateTime? UpdatedTs { get; set; }

		public string EmailData { get; set; }

		[StringLength(50)]
		public string RetailCustomerName { get; set; }

		public DateTime? DetailsDownloadedOn { get; set; }

		[StringLength(50)]
		public string Name { get; set; }

		[StringLength(10)]
		public string Brand { get; set; }
	}
}
