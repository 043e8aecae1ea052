using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Precision.Common.Data;

namespace FastTurnBuddy;

public static class Program
{
    /// <summary>
    /// With no argument shows the problem list; with a stage (NotDownloaded, NotCompiled,
    /// Compiled, NotImpPosh, ImpPosh) shows that stage's progress rows.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Form form;

        using (var db = new LocalShortTermContext(UseProvider(new DbContextOptionsBuilder<ShortTermDataContext>(), "Short_Term_Data").Options))
        {
            if (args.Length == 0)
            {
                var formFT = new FormFT();
                formFT.SetGridData(db.FastTurnCompProblems.ToArray(), Helper.GetOrdersFolder());
                form = formFT;
            }
            else
            {
                using var appConfig = new AppConfigContext(UseProvider(new DbContextOptionsBuilder<AppConfigContext>(), "Precision_App_Config").Options);
                var formProgress = new FormProgress(appConfig.Dealers.Select(x => new KeyValuePair<string, string>(x.DealerCodes, x.DealerName)).ToArray());
                formProgress.SetGridData(args[0], SelectStage(db.FastTurnProgress.ToArray(), args[0]));
                form = formProgress;
            }
        }

        Application.Run(form);
    }

    /// <summary>
    /// The rows of one stage; any other word gives every row.
    /// </summary>
    internal static FastTurnProgress[] SelectStage(FastTurnProgress[] rows, string stage) => stage switch
    {
        "NotDownloaded" => rows.Where(x => !x.Downloaded).ToArray(),
        "NotCompiled" => rows.Where(x => !x.Compiled).ToArray(),
        "Compiled" => rows.Where(x => x.Compiled).ToArray(),
        "NotImpPosh" => rows.Where(x => !x.Imported).ToArray(),
        "ImpPosh" => rows.Where(x => x.Imported).ToArray(),
        _ => rows
    };

    /// <summary>
    /// The providerName Microsoft.Data.Sqlite selects SQLite; anything else SQL Server.
    /// </summary>
    static DbContextOptionsBuilder<T> UseProvider<T>(DbContextOptionsBuilder<T> builder, string name) where T : DbContext
    {
        var setting = ConfigurationManager.ConnectionStrings[name];

        return setting.ProviderName == "Microsoft.Data.Sqlite"
            ? builder.UseSqlite(setting.ConnectionString)
            : builder.UseSqlServer(setting.ConnectionString);
    }
}
