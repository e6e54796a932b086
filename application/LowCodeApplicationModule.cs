using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// The app services on EF Core and SQLite (connection string Default); the database is created at start.
    /// </summary>
    [DependsOn(typeof(LowCodeApplicationContractsModule))]
    public class LowCodeApplicationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
            context.Services.AddDbContext<LowCodeDbContext>(options => options
                .UseSqlite(connectionString)
                .UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking));
            // Exports are sent to the caller of the current request.
            context.Services.AddHttpContextAccessor();
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            scope.ServiceProvider.GetRequiredService<LowCodeDbContext>().Database.EnsureCreated();
        }
    }
}
