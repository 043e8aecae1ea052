/*
 * Test helpers around one in-memory SQLite connection: open it, build context options on it with
 * optional interceptors, count a table's rows directly, make a filled order, and record the SQL of
 * reader commands.
 */
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Precision.Common.Data;

/// <summary>
/// SQLite in memory standing in for SQL Server: one open connection a test.
/// </summary>
static class Db
{
    public static SqliteConnection Open()
    {
        // An in-memory database lives only while its connection stays open, so tests keep this one
        // open and pass it to every context; a new connection would see an empty database.
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        return connection;
    }

    public static DbContextOptions<T> Options<T>(SqliteConnection connection, params IInterceptor[] interceptors) where T : DbContext
    {
        var builder = new DbContextOptionsBuilder<T>().UseSqlite(connection);
        builder.AddInterceptors(interceptors);
        return builder.Options;
    }

    public static long Count(SqliteConnection connection, string table)
    {
        using var command = connection.CreateCommand();
        // The table name goes into the SQL inside quotes as given, so this is meant for the fixed
        // names the tests pass.
        command.CommandText = $"SELECT COUNT(*) FROM \"{table}\"";
        return (long)command.ExecuteScalar()!;
    }

    /// <summary>
    /// Sets the fields that these tests fill on every order; two orders with one CvosOrderRefId and
    /// different dealer IDs are saved side by side in the tests.
    /// </summary>
    public static WbdoOrder Order(string id, int dealerId, string dealerCode = "F1234") => new()
    {
        CvosOrderRefId = id, DealerID = dealerId, DealerCode = dealerCode, OrderStatus = "Open", ModelLineId = "RGR",
        OrderSource = "ORD", OrderNumber = "A1", OrderType = "5", Priority = "1", BodyID = "B1",
    };

    /// <summary>
    /// Keeps the text of each reader command sent.
    /// </summary>
    public class SentCommands : DbCommandInterceptor
    {
        public List<string> Texts { get; } = new();

        /// <summary>
        /// Only synchronous reader commands are recorded; the tests that read Texts enumerate with
        /// ToList, which takes this path.
        /// </summary>
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            Texts.Add(command.CommandText);
            return result;
        }
    }
}
