// Adds each vehicle name that the names table lacks, then prints its standard and customer names.
// Usage: DataExample <sqlite file> <vehicle name>...; the SQLite file stands in for Precision_App_Config.
using Microsoft.EntityFrameworkCore;
using Precision;
using Precision.Common.Data;

var options = new DbContextOptionsBuilder<AppConfigContext>().UseSqlite($"Data Source={args[0]}").Options;

using (var db = new AppConfigContext(options))
{
    db.Database.EnsureCreated();
    await db.ConfigureStandardVehicleNames();
}

foreach (var name in args.Skip(1))
{
    await options.CreateVehicleName(name);
    Console.WriteLine($"{name}: {VehicleNameFormatter.Standardize(name)} / {VehicleNameFormatter.ForCustomers(name)}");
}
