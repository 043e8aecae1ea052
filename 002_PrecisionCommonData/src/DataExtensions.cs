/*
 * Adds a VehicleName row through a short-lived AppConfigContext, then has that context run
 * ConfigureStandardVehicleNames. The string overload builds the entry and hands it to the entry
 * overload.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Precision.Common.Data
{
    public static class DataExtensions
    {
        public static async Task CreateVehicleName(this DbContextOptions<AppConfigContext> options, string originalVehicleName)
        {
            if (!VehicleNameFormatter.GetStandardNames(originalVehicleName, out var standardNames))
            {
                // The raw input becomes the report name, standardNames[0] the standard name and
                // standardNames[1] the client name.
                var vehicleName = new VehicleName
                {
                    ReportVehicleName = originalVehicleName,
                    StandardVehicleName = standardNames[0],
                    ClientVehicleName = standardNames[1]
                };

                await options.CreateVehicleName(vehicleName).ConfigureAwait(false);
            }
        }

        public static async Task CreateVehicleName(this DbContextOptions<AppConfigContext> options, VehicleName entry)
        {
            // Each call opens its own context from the given options and disposes it when done.
            using (var db = new AppConfigContext(options))
            {
                db.VehicleNames.Add(entry);
                try
                {
                    await db.SaveChangesAsync().ConfigureAwait(false);
                }
                catch
                {
                }
                // Runs on the same context after the save, before the context is disposed.
                await db.ConfigureStandardVehicleNames();
            }
        }
    }
}
