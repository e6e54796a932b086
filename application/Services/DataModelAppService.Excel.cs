/*
 * Moves rows of a published table between the database and spreadsheets, which MiniExcel reads and
 * writes. Imports from an upload or a stored file both go through one private ImportAsync. Exports
 * read the filtered rows and write them either as a plain sheet headed by field names or into a
 * stored template. The resulting bytes are sent as the HTTP response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using IxvoLio.Abp.LowCode.Enums;
using MiniExcelLibs;
using Volo.Abp;

namespace IxvoLio.Abp.LowCode.Services
{
    /// <summary>
    /// Spreadsheet import and export of data rows. A stored file (BlobId, TemplateBlobId) is the file named by
    /// its id in the folder of the setting LowCode:BlobFolder.
    /// </summary>
    public partial class DataModelAppService
    {
        public async Task ImportAsync(DataModelImportDto input)
        {
            await using var stream = new MemoryStream();
            await input.File.GetStream().CopyToAsync(stream);
            await ImportAsync(input.TableId, stream, input.StartRow, input.StartColumn, input.UserNameColumn, input.Repeat);
        }

        public async Task ImportAsync(DataModelImportByBlobDto input)
        {
            await using var stream = File.OpenRead(BlobPath(input.BlobId));
            await ImportAsync(input.TableId, stream, input.StartRow, input.StartColumn, input.UserNameColumn, input.Repeat);
        }

        public async Task ExportAsync(DataModelExportExportDto input)
        {
            var (model, fields, rows) = await ExportRowsAsync(input);
            var stream = new MemoryStream();
            // Each row becomes a dictionary from the field's Name, the header, to the value under
            // that field's Code; a row without a column of exactly that code gives an empty cell.
            await stream.SaveAsAsync(rows.Select(row => fields.ToDictionary(f => f.Name, f => row.TryGetValue(f.Code, out var value) ? value : null)));
            await SendAsync(model, stream);
        }

        public async Task ExportAsync(DataModelExportByTemplateDto input)
        {
            var (model, _, rows) = await ExportRowsAsync(input);
            var stream = new MemoryStream();
            // The template receives the list of rows, with every column read, as Rows and the
            // caller's UserId as UserId.
            await stream.SaveAsByTemplateAsync(BlobPath(input.TemplateBlobId),
                new Dictionary<string, object> { ["Rows"] = rows, ["UserId"] = input.UserId });
            await SendAsync(model, stream);
        }

        /// <summary>
        /// The columns of a sheet: the non-virtual fields in SortIndex order, less a key the database numbers.
        /// </summary>
        private static List<Field> SheetFields(Model model) =>
            DataTables.StoredFields(model.Table).Where(f => model.Fields.ContainsKey(f.Code) && !f.IsIdentity).ToList();

        private string BlobPath(Guid blobId)
        {
            // Without the setting, the folder is blobs, relative to the working directory; a
            // missing file throws KeyNotFoundException before anything is opened.
            var path = Path.Combine(_configuration["LowCode:BlobFolder"] ?? "blobs", blobId.ToString());
            return File.Exists(path) ? path : throw new KeyNotFoundException($"There is no stored file {blobId}.");
        }

        /// <summary>
        /// Fills the fields from the first sheet's rows from startRow, columns from startColumn (both
        /// 1-based). A row whose userNameColumn value a row already holds updates that row, or is left
        /// out, as repeat says.
        /// </summary>
        private async Task ImportAsync(Guid tableId, Stream stream, int startRow, int startColumn, string userNameColumn, ImportRepeat repeat)
        {
            var model = await ModelAsync(tableId);
            var fields = SheetFields(model);
            // Both starts are raised to at least 1 and turned into a cell name: startColumn 3 and
            // startRow 2 give C2.
            var startCell = $"{(char)('A' + Math.Max(startColumn, 1) - 1)}{Math.Max(startRow, 1)}";
            // One transaction covers the whole sheet, so an exception before the commit leaves no
            // imported row behind.
            await using var transaction = await _db.Database.BeginTransactionAsync();
            foreach (IDictionary<string, object> row in stream.Query(startCell: startCell))
            {
                // The nth sheet field takes the nth cell from the start column; cells beyond the
                // fields are dropped, and fields beyond the cells are left out of data.
                var data = fields.Zip(row.Values.Select(Text)).ToDictionary(p => p.First.Code, p => p.Second);
                if (data.Values.All(string.IsNullOrEmpty))
                {
                    continue;
                }
                // data's keys compare with case, so userNameColumn must match the field code
                // exactly; a row without that value is always inserted.
                var existing = userNameColumn != null && data.GetValueOrDefault(userNameColumn) is { } userName
                    ? Text(await new Sql($"SELECT {DataTables.Quote(model.Key)} FROM {model.Name} WHERE {model.Column(userNameColumn)} = ")
                        .Value(ToDb(model.Field(userNameColumn), userName)).Text(" LIMIT 1").ScalarAsync(_db))
                    : null;
                // An unmatched row is inserted; a matched row updates that row by its key only
                // when repeat is Update, and is otherwise dropped.
                if (existing == null)
                {
                    await InsertRowAsync(model, data);
                }
                else if (repeat == ImportRepeat.Update)
                {
                    await UpdateRowsAsync(model, data, sql => ByKey(model, sql, existing));
                }
            }
            await transaction.CommitAsync();
        }

        private async Task<(Model Model, List<Field> Fields, List<IDictionary<string, object>> Rows)> ExportRowsAsync(DataModelExportExportDto input)
        {
            var model = await ModelAsync(input.TableId);
            return (model, SheetFields(model), await ReadAsync(Select(model, input.Filter)));
        }

        private async Task SendAsync(Model model, MemoryStream stream)
        {
            var response = _httpContextAccessor.HttpContext?.Response
                ?? throw new UserFriendlyException("An export is sent to the caller of an HTTP request.");
            response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            response.Headers.ContentDisposition = $"attachment; filename=\"{model.Table.Code}.xlsx\"";
            // ToArray copies the whole buffer regardless of the stream's position, so the stream
            // needs no rewinding after it is written.
            await response.Body.WriteAsync(stream.ToArray());
        }
    }
}
