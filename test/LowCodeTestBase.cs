/*
 * Gives each test-class instance its own ABP application built from LowCodeApplicationModule on a
 * temporary SQLite file; xUnit starts it with InitializeAsync and ends it with DisposeAsync. Get
 * hands out services from new scopes, which are kept and disposed together when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    /// <summary>
    /// Starts the application module as the host joins it, on a temporary SQLite file.
    /// </summary>
    public abstract class LowCodeTestBase : IAsyncLifetime
    {
        protected readonly string DatabaseFile = Path.Combine(Path.GetTempPath(), $"lowcode-{Guid.NewGuid():N}.db");
        private IAbpApplicationWithInternalServiceProvider _application;
        private readonly List<IServiceScope> _scopes = new();

        /// <summary>
        /// Also used by PermissionTests; telemetry is switched off and the connection string points
        /// at the given file.
        /// </summary>
        public static IConfiguration Configuration(string databaseFile) => new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string>
            {
                ["Abp:Telemetry:IsEnabled"] = "false",
                ["ConnectionStrings:Default"] = $"Data Source={databaseFile}"
            })
            .Build();

        public virtual async Task InitializeAsync()
        {
            _application = await AbpApplicationFactory.CreateAsync<LowCodeApplicationModule>(options =>
                options.Services.ReplaceConfiguration(Configuration(DatabaseFile)));
            await _application.InitializeAsync();
        }

        /// <summary>
        /// The service in a scope of its own, as each HTTP request has.
        /// </summary>
        protected T Get<T>()
        {
            // The scope is kept in the list so the returned service stays usable until
            // DisposeAsync.
            _scopes.Add(_application.ServiceProvider.CreateScope());
            return _scopes[^1].ServiceProvider.GetRequiredService<T>();
        }

        public async Task DisposeAsync()
        {
            // Scopes are disposed before shutdown; clearing the pools then lets the file be
            // deleted.
            _scopes.ForEach(s => s.Dispose());
            await _application.ShutdownAsync();
            _application.Dispose();
            SqliteConnection.ClearAllPools();
            File.Delete(DatabaseFile);
        }
    }
}
