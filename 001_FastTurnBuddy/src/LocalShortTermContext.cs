/*
 * Extends ShortTermDataContext with a set of compile-problem rows keyed by Id and a method that
 * empties their table.
 */
using Microsoft.EntityFrameworkCore;
using Precision.Common.Data;
using Serilog;

namespace FastTurnBuddy;

public class LocalShortTermContext : ShortTermDataContext
{
    private readonly ILogger log;
    public DbSet<FastTurn_Comp_Problems> FastTurnCompProblems { get; set; }

    public LocalShortTermContext(DbContextOptions<ShortTermDataContext> options) : base(options)
    {
        this.log = Log.ForContext<LocalShortTermContext>();
    }

    public void DeleteFastTurnCompProblems()
    {
        // Deletes every row in one statement without loading or tracking entities.
        Database.ExecuteSqlRaw("DELETE FROM dbo.FastTurn_Comp_Problems");
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<FastTurn_Comp_Problems>(entity =>
        {
            entity.HasKey(x => x.Id);
        });
        // Keeps the base context's model configuration.
        base.OnModelCreating(modelBuilder);
    }
}
