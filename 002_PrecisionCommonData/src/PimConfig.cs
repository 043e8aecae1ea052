using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using System;

namespace Precision.Common.Data
{
    public static class PimConfig
    {
        [Obsolete("Change connection string and use AddDatabaseConfig")]
        public static IServiceCollection AddPIMDatabaseConfig(this IServiceCollection services, IConfiguration appConfig)
        {
            services.AddDbContext<AppConfigContext>(
                options =>
                {
                    // Retries transient SQL Server failures up to four times before the error
                    // reaches the caller.
                    options.UseSqlServer(appConfig.GetConnectionString("PacConnection"), o => o.EnableRetryOnFailure(4));
                    options.EnableSensitiveDataLogging(false);
                    // Every command from these contexts passes through the no-lock interceptor.
                    options.AddInterceptors(new NoLockCommandIntercepter());
                }, ServiceLifetime.Scoped,
                ServiceLifetime.Scoped)

                .AddDbContext<ShortTermDataContext>(
                options =>
                {
                    options.UseSqlServer(appConfig.GetConnectionString("StdConnection"), o => o.EnableRetryOnFailure(4));
                    options.EnableSensitiveDataLogging(false);
                    options.AddInterceptors(new NoLockCommandIntercepter());
                }, ServiceLifetime.Scoped,
                ServiceLifetime.Scoped);
            return services;
        }

        /// <param name="load">Which context should be loaded.</param>
        public static IServiceCollection AddDatabaseConfig(this IServiceCollection services, IConfiguration appConfig, PimContexts load = PimContexts.AppConfig | PimContexts.ShortTermData)
        {
            if (load.HasFlag(PimContexts.AppConfig))
            {
                services.AddPIMCustomContext<AppConfigContext>(appConfig, "Precision_App_Config");
            }

            if (load.HasFlag(PimContexts.ShortTermData))
            {
                services.AddPIMCustomContext<ShortTermDataContext>(appConfig, "Short_Term_Data");
            }

			if (load.HasFlag(PimContexts.ExtractHistory))
			{
				services.AddPIMCustomContext<HistoricalDataContext>(appConfig, "FAD_Extract_History");
			}

			return services;
        }

		public static IServiceCollection AddPIMCustomContext<T>(this IServiceCollection services, IConfiguration appConfig, string DbName)
			where T : DbContext
        {
            // Context and options are both scoped, so each request or scope gets its own instance.
            services.AddDbContext<T>(
                options =>
                {
					// Get the current Connection String from configuration and replace the database name at run time.
					// This allows us to connect to other databases with the same contexts. 
					// IE short term data and historical short term data will have the same context but be different databases
					// This strategy allows us to do this with no code change.
					string connectionString = appConfig.GetConnectionString("DefaultConnection");
					// Relies on DefaultConnection naming the Precision_App_Config database; if
					// that text is absent the connection string is unchanged and every context
					// targets the same database.
					connectionString = connectionString.Replace("Precision_App_Config", DbName);

					options.UseSqlServer(connectionString, o => o.EnableRetryOnFailure(4));
                    options.EnableSensitiveDataLogging(false);
                    options.AddInterceptors(new NoLockCommandIntercepter());
                }, ServiceLifetime.Scoped,
                ServiceLifetime.Scoped);
            return services;
        }
    }
}
