/*
 * Drives the real host over HTTP through WebApplicationFactory, pointed at a temporary SQLite file
 * and blob folder unique to each test-class instance. Service resolves application services from
 * the host's container for setup and for checks that need no HTTP call. Sheet and MiniExcel write
 * and read xlsx bytes, so import, plain export and template export are checked end to end. Dispose
 * releases the client and the host, clears SQLite pools so the file can be deleted, then removes
 * the file and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using IxvoLio.Abp.LowCode.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using MiniExcelLibs;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    using IxvoLio.Abp.LowCode.Dtos.FieldDtos;
    using IxvoLio.Abp.LowCode.Dtos.PackageDtos;
    using IxvoLio.Abp.LowCode.Dtos.TableDtos;

    /// <summary>
    /// The host in the same process, on a temporary SQLite file.
    /// </summary>
    public class HttpTests : IDisposable
    {
        /// <summary>
        /// The Guid in the name keeps concurrent test instances from sharing a database file.
        /// </summary>
        private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"lowcode-{Guid.NewGuid():N}.db");
        private readonly string _blobFolder = Directory.CreateTempSubdirectory("lowcode-blobs").FullName;
        private readonly WebApplicationFactory<Program> _factory;
        protected readonly HttpClient Client;

        public HttpTests()
        {
            // These settings replace the host's connection string and blob folder before the host
            // starts.
            _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
                builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databaseFile}").UseSetting("LowCode:BlobFolder", _blobFolder));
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
            // An unknown package id is answered with 404.
            Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"api/lowCode/package/{Guid.NewGuid()}")).StatusCode);
        }

        [Fact]
        public async Task An_invalid_input_is_answered_400_with_the_attribute_message()
        {
            // The name is left out to trigger validation.
            var response = await Client.PostAsJsonAsync("api/lowCode/package", new { nameSpace = "orders" });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var error = await response.Content.ReadFromJsonAsync<JsonElement>();
            // The expected text is the message from the validation attribute on the name, wrapped
            // in ABP's error envelope under error.message.
            Assert.Equal("应用分类名称必填", error.GetProperty("error").GetProperty("message").GetString());
        }

        /// <summary>
        /// Each call opens a new scope, like a separate request.
        /// </summary>
        private T Service<T>() => _factory.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

        /// <summary>
        /// With printHeader the property names form the first row, which is why imports start at
        /// row 2.
        /// </summary>
        private static byte[] Sheet(object rows, bool printHeader = true)
        {
            var sheet = new MemoryStream();
            sheet.SaveAs(rows, printHeader);
            return sheet.ToArray();
        }

        /// <summary>
        /// Rows are sorted by name and formatted as "name age", for example "Ann 30".
        /// </summary>
        private async Task<List<string>> PeopleAsync(Guid tableId) =>
            (await Service<IDataModelAppService>().GetListAsync(tableId, new FilterDto { Orders = { new FieldOrderDto { Name = "name" } } }))
            .Select(r => $"{r["name"]} {r["age"]}").ToList();

        [Fact]
        public async Task Rows_are_imported_from_a_sheet_and_exported_back()
        {
            var package = await Service<IPackageAppService>().CreateAsync(new CreatePackageDto { Name = "HR", NameSpace = "hr" });
            var tableId = (await Service<ITableAppService>().CreateAsync(new CreateTableDto { Code = "person", Name = "Person", PackageId = package.Id })).Id;
            await Service<IFieldAppService>().CreateAsync(new CreateFieldDto { TableId = tableId, Code = "age", Name = "Age", FieldType = (int)FieldType.Int, SortIndex = 2 });
            await Service<IFieldAppService>().CreateAsync(new CreateFieldDto { TableId = tableId, Code = "name", Name = "Name", SortIndex = 1 });
            await Service<ITableAppService>().PublishAsync(tableId);

            // Reads the sheet from row 2, skipping the header, and from column 1; Repeat decides
            // what happens to a row whose name already exists.
            Task<HttpResponseMessage> ImportAsync(object rows, ImportRepeat repeat) => Client.PostAsync("api/lowCode/data-model/import", new MultipartFormDataContent
            {
                { new ByteArrayContent(Sheet(rows)), "File", "people.xlsx" }, { new StringContent(tableId.ToString()), "TableId" },
                { new StringContent("2"), "StartRow" }, { new StringContent("1"), "StartColumn" },
                { new StringContent("name"), "UserNameColumn" }, { new StringContent(repeat.ToString()), "Repeat" }
            });
            // A successful import is answered with 204 No Content.
            Assert.Equal(HttpStatusCode.NoContent, (await ImportAsync(new[] { new { n = "Ann", a = 30 }, new { n = "Bob", a = 40 } }, ImportRepeat.Update)).StatusCode);
            await ImportAsync(new[] { new { n = "Ann", a = 31 }, new { n = "Cid", a = 50 } }, ImportRepeat.Ignore);
            Assert.Equal(new[] { "Ann 30", "Bob 40", "Cid 50" }, await PeopleAsync(tableId));
            await ImportAsync(new[] { new { n = "Ann", a = 31 } }, ImportRepeat.Update);
            Assert.Equal(new[] { "Ann 31", "Bob 40", "Cid 50" }, await PeopleAsync(tableId));

            var export = await Client.PostAsJsonAsync("api/lowCode/data-model/export", new { tableId, filter = new { orders = new[] { new { name = "age", order = 1 } } } });
            // The exported header row uses field names (Name, Age), not field codes.
            var exported = new MemoryStream(await export.Content.ReadAsByteArrayAsync()).Query(useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(new[] { "Name", "Age" }, exported[0].Keys);
            Assert.Equal(new[] { "Cid 50", "Bob 40", "Ann 31" }, exported.Select(r => $"{r["Name"]} {r["Age"]}"));

            var blobId = Guid.NewGuid();
            // A blob is a file named by its Guid inside the blob folder, which is where the
            // by-blob import looks for it.
            File.WriteAllBytes(Path.Combine(_blobFolder, blobId.ToString()), await export.Content.ReadAsByteArrayAsync());
            // Clears all rows, so the re-import shows that the exported file round-trips.
            await Service<IDataModelAppService>().DeleteByFilterAsync(tableId);
            await Client.PostAsJsonAsync("api/lowCode/data-model/import/by-blob", new { tableId, blobId, startRow = 2, startColumn = 1 });
            Assert.Equal(new[] { "Ann 31", "Bob 40", "Cid 50" }, await PeopleAsync(tableId));

            var templateId = Guid.NewGuid();
            // Template written without a header: A1 holds {{UserId}}, and row 2 holds the
            // {{Rows.name}} and {{Rows.age}} placeholders that expand into one row for each
            // record.
            File.WriteAllBytes(Path.Combine(_blobFolder, templateId.ToString()), Sheet(new[]
            {
                new Dictionary<string, object> { ["A"] = "{{UserId}}", ["B"] = "" }, new Dictionary<string, object> { ["A"] = "{{Rows.name}}", ["B"] = "{{Rows.age}}" }
            }, false));
            var userId = Guid.NewGuid();
            var filled = await Client.PostAsJsonAsync("api/lowCode/data-model/export/by-template", new { tableId, templateBlobId = templateId, userId });
            var cells = new MemoryStream(await filled.Content.ReadAsByteArrayAsync()).Query().Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(userId.ToString(), cells[0]["A"]?.ToString());
            // Row order in the filled template is not asserted, so the rows are sorted before
            // comparing.
            Assert.Equal(new[] { "Ann 31", "Bob 40", "Cid 50" }, cells.Skip(1).Select(r => $"{r["A"]} {r["B"]}").OrderBy(r => r));
            // An unknown blob id is answered with 404.
            Assert.Equal(HttpStatusCode.NotFound, (await Client.PostAsJsonAsync("api/lowCode/data-model/import/by-blob", new { tableId, blobId = Guid.NewGuid() })).StatusCode);
        }

        public void Dispose()
        {
            Client.Dispose();
            _factory.Dispose();
            // Pooled connections keep the file open, so pools are cleared before File.Delete.
            SqliteConnection.ClearAllPools();
            File.Delete(_databaseFile);
            Directory.Delete(_blobFolder, true);
        }
    }
}
