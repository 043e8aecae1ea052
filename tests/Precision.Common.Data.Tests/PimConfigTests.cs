/*
 * Checks the dependency-injection extensions that register the EF Core contexts: which contexts a
 * PimContexts flag set adds and which connection string each one gets. Every registered context
 * must also have a retrying execution strategy and the NoLock interceptor. The interceptor's SQL
 * rewriting is checked separately on SQLite commands that are never executed. Each test builds its
 * own service provider and scope, so the tests share nothing.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Precision.Common.Data;

public class PimConfigTests
{
    /// <summary>
    /// Only DefaultConnection names a database to be swapped; contexts registered from it keep its
    /// server and other settings and change just the Database value, as the history and short-term
    /// assertions show.
    /// </summary>
    static IConfiguration Config() => new ConfigurationBuilder()
        .AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionStrings:DefaultConnection"] = "Server=db;Database=Precision_App_Config;Trusted_Connection=True;",
            ["ConnectionStrings:PacConnection"] = "Server=pac;Database=Pac;",
            ["ConnectionStrings:StdConnection"] = "Server=std;Database=Std;",
        })
        .Build();

    /// <summary>
    /// The common check for every registration: the resolved context's connection string, a
    /// retrying execution strategy, and a NoLockCommandIntercepter in the context's option
    /// interceptors.
    /// </summary>
    static void AssertConnected<T>(IServiceProvider services, string connection) where T : DbContext
    {
        var db = services.GetRequiredService<T>();
        Assert.Equal(connection, db.Database.GetDbConnection().ConnectionString);
        Assert.True(db.Database.CreateExecutionStrategy().RetriesOnFailure);
        Assert.Contains(db.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().Interceptors, x => x is NoLockCommandIntercepter);
    }

    [Fact]
    public void AddDatabaseConfig_RegistersTheFlaggedContexts_EachOnItsOwnDatabase()
    {
        // With the flags AppConfig|ExtractHistory, only those two contexts are registered and the
        // short-term one is absent; calling without flags gives AppConfig and ShortTerm but no
        // history context.
        using var flagged = new ServiceCollection().AddDatabaseConfig(Config(), PimContexts.AppConfig | PimContexts.ExtractHistory).BuildServiceProvider().CreateScope();
        using var byDefault = new ServiceCollection().AddDatabaseConfig(Config()).BuildServiceProvider().CreateScope();

        AssertConnected<AppConfigContext>(flagged.ServiceProvider, "Server=db;Database=Precision_App_Config;Trusted_Connection=True;");
        AssertConnected<HistoricalDataContext>(flagged.ServiceProvider, "Server=db;Database=FAD_Extract_History;Trusted_Connection=True;");
        Assert.Null(flagged.ServiceProvider.GetService<ShortTermDataContext>());
        AssertConnected<AppConfigContext>(byDefault.ServiceProvider, "Server=db;Database=Precision_App_Config;Trusted_Connection=True;");
        AssertConnected<ShortTermDataContext>(byDefault.ServiceProvider, "Server=db;Database=Short_Term_Data;Trusted_Connection=True;");
        Assert.Null(byDefault.ServiceProvider.GetService<HistoricalDataContext>());
    }

    [Fact]
    public void AddPIMCustomContext_RegistersOneContext_OnTheNamedDatabase()
    {
        // Registers only the given context type, on the DefaultConnection server but with the
        // named database.
        using var scope = new ServiceCollection().AddPIMCustomContext<ShortTermDataContext>(Config(), "Short_Term_Data_Archive").BuildServiceProvider().CreateScope();

        AssertConnected<ShortTermDataContext>(scope.ServiceProvider, "Server=db;Database=Short_Term_Data_Archive;Trusted_Connection=True;");
        Assert.Null(scope.ServiceProvider.GetService<AppConfigContext>());
    }

    [Fact]
    public void AddPIMDatabaseConfig_UsesThePacAndStdConnections()
    {
        // This variant takes PacConnection and StdConnection as they stand, rather than rewriting
        // DefaultConnection.
        using var scope = new ServiceCollection().AddPIMDatabaseConfig(Config()).BuildServiceProvider().CreateScope();

        AssertConnected<AppConfigContext>(scope.ServiceProvider, "Server=pac;Database=Pac;");
        AssertConnected<ShortTermDataContext>(scope.ServiceProvider, "Server=std;Database=Std;");
    }

    [Fact]
    public async Task NoLockCommandIntercepter_HintsEachTableAfterFromAndJoin_OfTaggedCommandsOnly()
    {
        // The commands have no connection and run nothing; only their CommandText is inspected
        // after the interceptor is called with null event data.
        var interceptor = new NoLockCommandIntercepter();
        // The tag check ignores case ("-- NoLock" and "-- nolock"). The hint is placed after each
        // table and its alias following FROM or JOIN, including inside a subquery, but not after
        // the parenthesised derived table.
        using var tagged = new SqliteCommand("-- NoLock\nSELECT d.DealerName\nFROM [Dealer] AS [d]\nINNER JOIN Dealer_Code AS c ON c.DealerID = d.DealerID\nLEFT JOIN (\n    SELECT s.DealerID FROM Setting AS s\n) AS t ON t.DealerID = d.DealerID");
        using var taggedAsync = new SqliteCommand("-- nolock\nSELECT * FROM Dealer AS d");
        using var plain = new SqliteCommand("SELECT *\nFROM Dealer AS d");

        interceptor.ReaderExecuting(tagged, null, default);
        await interceptor.ReaderExecutingAsync(taggedAsync, null, default);
        interceptor.ReaderExecuting(plain, null, default);

        // Each inserted hint carries a trailing space, which is why a double space appears before
        // ON.
        Assert.Equal("-- NoLock\nSELECT d.DealerName\nFROM [Dealer] AS [d] WITH (NOLOCK) \nINNER JOIN Dealer_Code AS c WITH (NOLOCK)  ON c.DealerID = d.DealerID\nLEFT JOIN (\n    SELECT s.DealerID FROM Setting AS s WITH (NOLOCK) \n) AS t ON t.DealerID = d.DealerID", tagged.CommandText);
        Assert.Equal("-- nolock\nSELECT * FROM Dealer AS d WITH (NOLOCK) ", taggedAsync.CommandText);
        // Without the tag the text is left unchanged.
        Assert.Equal("SELECT *\nFROM Dealer AS d", plain.CommandText);
    }
}
