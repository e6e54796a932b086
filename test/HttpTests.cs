using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    /// <summary>
    /// The host in the same process, on a temporary SQLite file.
    /// </summary>
    public class HttpTests : IDisposable
    {
        private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"lowcode-{Guid.NewGuid():N}.db");
        private readonly WebApplicationFactory<Program> _factory;
        protected readonly HttpClient Client;

        public HttpTests()
        {
            _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
                builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databaseFile}"));
            Client = _factory.CreateClient();
        }

        [Fact]
        public async Task A_package_created_over_http_is_read_back()
        {
            var created = await Client.PostAsJsonAsync("api/lowCode/package", new { name = "Orders", nameSpace = "orders" });
            Assert.Equal(HttpStatusCode.OK, created.StatusCode);
            var id = (await created.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();

            var read = await Client.GetFromJsonAsync<JsonElement>($"api/lowCode/package/{id}");
            Assert.Equal("orders", read.GetProperty("nameSpace").GetString());
            var found = await Client.GetFromJsonAsync<JsonElement>("api/lowCode/package?filter=ord&maxResultCount=5");
            Assert.Equal(1, found.GetProperty("totalCount").GetInt32());
            Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"api/lowCode/package/{Guid.NewGuid()}")).StatusCode);
        }

        [Fact]
        public async Task An_invalid_input_is_answered_400_with_the_attribute_message()
        {
            var response = await Client.PostAsJsonAsync("api/lowCode/package", new { nameSpace = "orders" });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var error = await response.Content.ReadFromJsonAsync<JsonElement>();
            Assert.Equal("应用分类名称必填", error.GetProperty("error").GetProperty("message").GetString());
        }

        public void Dispose()
        {
            Client.Dispose();
            _factory.Dispose();
            SqliteConnection.ClearAllPools();
            File.Delete(_databaseFile);
        }
    }
}
