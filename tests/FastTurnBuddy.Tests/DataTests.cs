/*
 * Exercises the short-term context's delete of the problem rows against a temporary SQLite file,
 * and two helpers of the app for the last Friday and the orders folder. The folder test writes and
 * removes a fixed settings file, so it needs that folder to exist on the machine running it.
 */
using FastTurnBuddy;
using Microsoft.EntityFrameworkCore;
using Precision.Common.Data;

public class DataTests
{
    [Fact]
    public void DeleteFastTurnCompProblems_RemovesEveryRow_WhereDboIsAttached()
    {
        var file = Path.GetTempFileName();
        using (var db = new LocalShortTermContext(new DbContextOptionsBuilder<ShortTermDataContext>().UseSqlite($"Data Source={file}").Options))
        {
            db.Database.EnsureCreated();
            db.FastTurnCompProblems.AddRange(Problem("F1234"), Problem("L5678"));
            db.SaveChanges();
            db.Database.OpenConnection();
            // Attaching the file to itself as dbo makes its tables reachable under that name as
            // well; opening the connection first keeps it, and with it the attachment, alive for
            // the delete that follows.
            db.Database.ExecuteSqlRaw("ATTACH DATABASE {0} AS dbo", file);

            db.DeleteFastTurnCompProblems();

            Assert.Equal(0, db.FastTurnCompProblems.Count());
        }
        File.Delete(file);
    }

    static FastTurn_Comp_Problems Problem(string dealerCode) =>
        new() { DealerCode = dealerCode, DealerName = "Dealer", CompilationFile = "file.xlsx", VehicleName = "Ranger", Message = "Compile failed" };

    [Fact]
    public void GetLastFriday_IsTheLatestFridayUpToToday()
    {
        var friday = Helper.GetLastFriday();

        Assert.Equal(DayOfWeek.Friday, friday.DayOfWeek);
        // The range runs from 0 to 6 days back, so today itself counts when it is a Friday.
        Assert.InRange((DateTime.Today - friday).TotalDays, 0, 6);
    }

    [Fact]
    public void GetOrdersFolder_ReadsTheSettingsFile_AndIsEmptyWithoutIt()
    {
        var settings = @"C:\PIM Data\OrdersFolderPath.txt";
        File.WriteAllText(settings, "  /data/orders \n");
        Assert.Equal("/data/orders", Helper.GetOrdersFolder());

        File.Delete(settings);
        Assert.Equal(string.Empty, Helper.GetOrdersFolder());
    }
}
