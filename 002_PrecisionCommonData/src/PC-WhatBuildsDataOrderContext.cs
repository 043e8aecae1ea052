/*
 * Entity Framework Core context that maps scheduled orders to the Wbdo_Scheduled_Order table and
 * declares StringValue as keyless, so its rows can be read but not tracked for updates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Precision.Common.Data
{
	public class HistoricalDataContext : DbContext
	{
		public HistoricalDataContext()
		{
		}

		public HistoricalDataContext(DbContextOptions<HistoricalDataContext> options)
			: base(options)
		{
		}

		public virtual DbSet<WbdoOrder> WbdoOrders { get; set; }
		public DbSet<StringValue> Values { get; set; }

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.HasAnnotation("ProductVersion", "2.2.6-servicing-10079");
			modelBuilder.Entity<StringValue>().HasNoKey();
			modelBuilder.Entity<WbdoOrder>(entity =>
			{
				// The composite key lets one CvosOrderRefId appear once per DealerID.
				entity.HasKey(x => new
				{
					x.CvosOrderRefId,
					x.DealerID
				});
				entity.ToTable("Wbdo_Scheduled_Order");
			});
		}
	}
	public class StringValue
	{
		public string Value { get; set; }
	}
}
