/*
 * Runs the three data contexts against an in-memory SQLite connection: they create their schema,
 * save rows, read them back by composite keys and store them in the expected table names. It also
 * checks the short-term context's save path when the store reports SQL Server's truncation
 * message, faked with triggers, and that the cross-database sets send their SQL as written.
 */
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Precision.Common.Data;

public class ContextTests
{
    [Fact]
    public void ShortTermDataContext_SavesAndReadsBack_ByItsKeysAndTables()
    {
        using var connection = Db.Open();
        var options = Db.Options<ShortTermDataContext>(connection);
        using (var db = new ShortTermDataContext(options))
        {
            db.Database.EnsureCreated();
            // Both rows share a dealer code but differ in vehicle name, and both save, so the key
            // spans the pair; Find then uses it in that order.
            db.FastTurnProgress.AddRange(new FastTurnProgress { DealerCode = "F1", VehicleName = "Ranger", Compiled = true }, new FastTurnProgress { DealerCode = "F1", VehicleName = "Edge" });
            db.FastTurnStatuses.Add(new FastTurnStatus { DealerCode = "F1", VehicleName = "Ranger", CurrentFileState = "Valid" });
            // Rows that differ only in RunKey, and preview rows with no ID set, must both persist,
            // so neither the file name nor the dealer code alone is a key; the preview IDs come
            // back distinct from the store.
            db.ExtractHistory.AddRange(new ExtractHistory { FileName = "a.xlsx", RunKey = 1 }, new ExtractHistory { FileName = "a.xlsx", RunKey = 2 });
            db.WbdoUnscheduledOrders.AddRange(Db.Order("C1", 1), Db.Order("C1", 2));
            db.EmailBuilderStatus.Add(new EmailBuilderStatus { DealerName = "Main", Week = 50, Status = "Sent" });
            db.ExtractAMPreviews.AddRange(new ExtractAMPreview { DealerCode = "F1" }, new ExtractAMPreview { DealerCode = "F1" });
            db.SaveChanges();
        }

        using (var db = new ShortTermDataContext(options))
        {
            Assert.True(db.FastTurnProgress.Find("F1", "Ranger").Compiled);
            // IsOk follows from CurrentFileState Valid; the rule tests cover its other cases.
            Assert.True(db.FastTurnStatuses.Find("F1", "Ranger").IsOk);
            Assert.Equal(2, db.ExtractHistory.AsQueryable().Count(x => x.FileName == "a.xlsx"));
            Assert.Equal(new[] { 1, 2 }, db.WbdoUnscheduledOrders.AsQueryable().Where(x => x.CvosOrderRefId == "C1").Select(x => x.DealerID).OrderBy(x => x));
            Assert.Equal("Sent", db.EmailBuilderStatus.Find("Main", 50).Status);
            Assert.Equal(2, db.ExtractAMPreviews.AsQueryable().Select(x => x.ID).Distinct().Count());
        }

        // Counting rows directly confirms the table names the entities map to, which differ from
        // the DbSet names.
        Assert.Equal(2, Db.Count(connection, "FastTurn_Progress"));
        Assert.Equal(2, Db.Count(connection, "Extract_History"));
        Assert.Equal(2, Db.Count(connection, "Wbdo_Unscheduled_Order"));
        Assert.Equal(1, Db.Count(connection, "Email_BuilderStatus"));
        Assert.Equal(2, Db.Count(connection, "Extract_AMPreview"));
    }

    /// <summary>
    /// A context whose table rejects an insert with SQL Server's truncation error when tooLong holds.
    /// </summary>
    static ShortTermDataContext Truncating(SqliteConnection connection, string table, string tooLong, params IInterceptor[] interceptors)
    {
        var db = new ShortTermDataContext(Db.Options<ShortTermDataContext>(connection, interceptors));
        db.Database.EnsureCreated();
        // The WHEN clause on the NEW row decides which inserts abort with SQL Server's truncation
        // text, so the context reacts as it would to that server error.
        db.Database.ExecuteSqlRaw($"CREATE TRIGGER Truncated BEFORE INSERT ON {table} WHEN {tooLong} BEGIN SELECT RAISE(ABORT, 'String or binary data would be truncated.'); END");
        return db;
    }

    [Fact]
    public async Task SaveChangesAsync_TrimsOverLengthStrings_WhenTheStoreReportsTruncation()
    {
        using var connection = Db.Open();
        using var db = Truncating(connection, "Run_Detail", "length(NEW.DealerCode) > 10 OR length(NEW.AppName) > 50");
        // DealerCode has 12 characters and AppName 60, over the trigger's limits of 10 and 50;
        // ResultText is within them.
        db.RunDetails.Add(new RunDetail { DealerCode = "F123456789XY", AppName = new string('a', 60), ResultText = "ok" });

        await db.SaveChangesAsync();

        var saved = db.RunDetails.AsNoTracking().Single();
        // The save is expected to succeed with each over-long string cut to its leading characters
        // at the trigger's limits: 10 and 50.
        Assert.Equal("F123456789", saved.DealerCode);
        Assert.Equal(new string('a', 50), saved.AppName);
        Assert.Equal("ok", saved.ResultText);
    }

    [Fact]
    public async Task SaveChangesAsync_FailsOnWhatTrimmingCannotFix()
    {
        using var connection = Db.Open();
        using var db = Truncating(connection, "Extract_Commitment", "length(NEW.DealerCode) > 15");

        // Twenty characters trip the 15-character trigger, and this save is expected to end in an
        // ApplicationException rather than a DbUpdateException.
        db.ExtractCommitment.Add(new ExtractCommitment { FileNameId = "1", FileName = "f.xlsx", DealerCode = new string('F', 20) });
        await Assert.ThrowsAsync<ApplicationException>(() => db.SaveChangesAsync());

        // Detaching every tracked entry drops the failed row, so the next save carries only the
        // new one.
        db.ChangeTracker.Entries().ToList().ForEach(x => x.State = EntityState.Detached);
        db.ExtractCommitment.Add(new ExtractCommitment { FileNameId = "2", FileName = "f.xlsx", DealerCode = "F1" });
        await Assert.ThrowsAsync<DbUpdateException>(() => db.SaveChangesAsync());
    }

    /// <summary>
    /// Counts the async commands sent and stops a third, so a save that retries without end fails fast.
    /// </summary>
    class StopsTheThirdCommand : DbCommandInterceptor
    {
        /// <summary>
        /// The count grows on each async reader command; the third throws instead of running, so a
        /// save that keeps retrying ends there.
        /// </summary>
        public int Sent { get; private set; }

        public override Task<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default) =>
            ++Sent == 3 ? throw new InvalidOperationException("third command") : Task.FromResult(result);
    }

    [Fact]
    public async Task SaveChangesAsync_RetriesOnce_WhenTrimmingDoesNotClearTheTruncation()
    {
        using var connection = Db.Open();
        var sent = new StopsTheThirdCommand();
        // WHEN 1 aborts every insert, so trimming can never clear the error; two commands sent
        // means one attempt and one retry, after which the store's truncation error surfaces as
        // the inner exception.
        using var db = Truncating(connection, "Run_Detail", "1", sent);
        db.RunDetails.Add(new RunDetail { DealerCode = "F1", AppName = "Buddy", ResultText = "ok" });

        var error = await Assert.ThrowsAsync<DbUpdateException>(() => db.SaveChangesAsync());

        Assert.Contains("truncated", error.InnerException!.Message);
        Assert.Equal(2, sent.Sent);
    }

    [Fact]
    public async Task AppConfigContext_ReadsDealersWithCodes_SettingsByAppAndProperty_AndTranslationsWithBuilds()
    {
        using var connection = Db.Open();
        var options = Db.Options<AppConfigContext>(connection);
        using (var db = new AppConfigContext(options))
        {
            db.Database.EnsureCreated();
            // DealerCodes holds the codes as one comma-joined text, while the DealerCode
            // collection holds them as rows tied to the dealer.
            var dealer = new Dealer { DealerName = "Main Street Motors", UserName = "main", DealerCodes = "F1234,L1234" };
            dealer.DealerCode.Add(new DealerCode { Code = "F1234", DivisionCode = "F", Country = "USA", RegionCode = "R1", ZoneCode = "Z" });
            dealer.DealerCode.Add(new DealerCode { Code = "L1234", DivisionCode = "L", Country = "USA", RegionCode = "R1", ZoneCode = "Z" });
            db.Dealers.Add(dealer);
            db.Settings.AddRange(new Setting { AppName = "Buddy", Property = "Url", Value = "a" }, new Setting { AppName = "Mailer", Property = "Url", Value = "b" });
            db.IDP_Settings.AddRange(new IDPSettings { AppName = "Buddy", Property = "Url", Value = "c" }, new IDPSettings { AppName = "Buddy", Property = "Path", Value = "d" });
            // The build row is given no WersCode or VehicleKey of its own; on read-back it is
            // expected to carry those of the translation it belongs to.
            db.WbdoTranslation.Add(new WbdoTranslation { WersCode = "15RW", VehicleKey = "Ranger|2025", ConcepCode = "C15", Description = "Roof", Builds = { new WbdoTranslationBuild { Build = "B1:P1", Hide = true } } });
            await db.SaveChangesAsync();
        }

        using (var db = new AppConfigContext(options))
        {
            var dealer = await db.Dealers.Include(x => x.DealerCode).SingleAsync();
            Assert.Equal(new[] { "F1234", "L1234" }, dealer.DealerCode.Select(x => x.Code).OrderBy(x => x));
            // Each loaded code's back reference points at the same dealer instance that Include
            // loaded.
            Assert.All(dealer.DealerCode, x => Assert.Same(dealer, x.Dealer));
            // Both setting tables are keyed by app name and property, so one property saves under
            // two apps and two properties save under one app.
            Assert.Equal("b", db.Settings.Find("Mailer", "Url").Value);
            Assert.Equal("d", db.IDP_Settings.Find("Buddy", "Path").Value);
            var build = db.WbdoTranslation.Include(x => x.Builds).Single().Builds.Single();
            Assert.Equal(("15RW", "Ranger|2025", true), (build.WersCode, build.VehicleKey, build.Hide));
        }
    }

    [Fact]
    public void HistoricalDataContext_KeepsScheduledOrders_AndReadsKeylessValues()
    {
        using var connection = Db.Open();
        using var db = new HistoricalDataContext(Db.Options<HistoricalDataContext>(connection));
        db.Database.EnsureCreated();
        db.WbdoOrders.AddRange(Db.Order("C1", 1, "F1"), Db.Order("C1", 2, "F2"));
        db.SaveChanges();

        Assert.Equal(2, Db.Count(connection, "Wbdo_Scheduled_Order"));
        // Values is a keyless set filled only by raw SQL; the query aliases its column to Value so
        // the set can map it.
        Assert.Equal(new[] { "F1", "F2" }, db.Values.FromSqlRaw("SELECT DealerCode AS Value FROM Wbdo_Scheduled_Order ORDER BY DealerID").AsEnumerable().Select(x => x.Value));
    }

    [Fact]
    public void CrossDatabaseQueries_SendTheirSql()
    {
        using var connection = Db.Open();
        var sent = new Db.SentCommands();
        using var shortTerm = new ShortTermDataContext(Db.Options<ShortTermDataContext>(connection, sent));
        using var appConfig = new AppConfigContext(Db.Options<AppConfigContext>(connection, sent));

        // SQLite cannot resolve these multi-part names, so both queries fail; only the SQL they
        // sent is checked.
        Assert.ThrowsAny<SqliteException>(() => shortTerm.RapidReplenishment_WbdoOrders.ToList());
        Assert.ThrowsAny<SqliteException>(() => appConfig.ReframingCodes.ToList());

        // Both contexts share one interceptor, so the first recorded text is the short-term query
        // and the second the app config one.
        Assert.Contains("SELECT * FROM FAD_Extract_History.dbo.vwRapid_Replenishment_Orders", sent.Texts[0]);
        Assert.Contains("SELECT ReframingKey, ShortCode, VehicleName, RegionCode, Body, Pep, Build FROM Contoso_Inventory_Reframing.dbo.vwInventory_Reframing_Entry", sent.Texts[1]);
    }
}
