/*
 * Reads and writes rows of a published table's data table by building SQL text from its
 * definition. Each method that touches a table first gets a Model from ModelAsync, which rejects
 * unknown or unpublished tables. Every column name then passes through Model.Column, which accepts
 * only known names and quotes them, and values go in through sql.Param or Value, most of them
 * typed by ToDb first. Filters become a WHERE clause through Where, Group, Join and Condition.
 * ReadAsync returns rows as dictionaries, and Standard can turn these into pairs of raw and typed
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using IxvoLio.Abp.LowCode.Enums;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.Services
{
    /// <summary>
    /// Data rows of a published table, read and written with SQL built from its field definitions.
    /// </summary>
    public partial class DataModelAppService : IDataModelAppService, ITransientDependency
    {
        private readonly LowCodeDbContext _db;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IConfiguration _configuration;

        public DataModelAppService(LowCodeDbContext db, IHttpContextAccessor httpContextAccessor, IConfiguration configuration)
        {
            _db = db;
            _httpContextAccessor = httpContextAccessor;
            _configuration = configuration;
        }

        /// <summary>
        /// The data table of a published table: its key column and the columns of its published fields.
        /// </summary>
        private sealed class Model
        {
            public Table Table { get; init; }
            /// <summary>
            /// Name is already quoted for SQL, while Key is the bare key column name.
            /// </summary>
            public string Name { get; init; }
            public string Key { get; init; }
            public Field KeyField { get; init; }
            public Dictionary<string, Field> Fields { get; init; }

            /// <summary>
            /// Null for a name that is no field, such as the key or the parent column.
            /// </summary>
            public Field Field(string column) => Fields.GetValueOrDefault(column);

            public string Column(string name)
            {
                // Accepts a field code, the key column or the parent column, each ignoring case;
                // any other name, null included, throws before it reaches SQL text. The name is
                // quoted as given, not as stored.
                if (name == null || !(Fields.ContainsKey(name) || name.Equals(Key, StringComparison.OrdinalIgnoreCase)
                        || name.Equals(DataTables.ParentColumn, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new UserFriendlyException($"Table {Table.Code} has no field {name}.");
                }
                return DataTables.Quote(name);
            }

            /// <summary>
            /// A field id takes precedence over the name; an id that matches no published field
            /// gives null, which the check above rejects.
            /// </summary>
            public string Column(Guid? fieldId, string name) =>
                Column(fieldId.HasValue ? Fields.Values.FirstOrDefault(f => f.Id == fieldId)?.Code : name);
        }

        private async Task<Model> ModelAsync(Guid tableId)
        {
            var table = await _db.Tables.Include(t => t.Fields).FirstOrDefaultAsync(t => t.Id == tableId)
                ?? throw new KeyNotFoundException($"There is no Table for {tableId}.");
            if (!table.Published)
            {
                throw new UserFriendlyException($"Table {table.Code} is not published.");
            }
            var primary = DataTables.Primary(table);
            // Codes must differ ignoring case, or ToDictionary throws ArgumentException.
            return new Model
            {
                Table = table,
                Name = DataTables.Quote(DataTables.Name(table)),
                Key = DataTables.KeyColumn(table),
                KeyField = primary,
                Fields = DataTables.StoredFields(table).Where(f => f.Published)
                    .ToDictionary(f => f.Code, StringComparer.OrdinalIgnoreCase)
            };
        }

        /// <summary>
        /// A value as its field stores it; a column without a field (the key Id, ParentId) keeps the text.
        /// </summary>
        private static object ToDb(Field field, string value)
        {
            if (value == null || field == null)
            {
                return value;
            }
            var type = (FieldType)field.FieldType;
            // Empty text becomes null for every type except String and Enum, which keep the empty
            // string.
            if (value.Length == 0 && type != FieldType.String && type != FieldType.Enum)
            {
                return null;
            }
            // Parsing uses the invariant culture. Int and Long become long ("1.5" throws
            // FormatException). Decimal accepts exponents ("1e3" gives 1000). Bool takes "1" or
            // "0", or else what bool.Parse reads ("true" gives 1, "yes" throws). DateTime becomes
            // text as yyyy-MM-dd HH:mm:ss, and a Guid its lowercase hyphenated form.
            return type switch
            {
                FieldType.Int or FieldType.Long => long.Parse(value, CultureInfo.InvariantCulture),
                FieldType.Decimal => decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture),
                FieldType.Bool => value == "1" || value != "0" && bool.Parse(value) ? 1L : 0L,
                FieldType.DateTime => DateTime.Parse(value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss"),
                FieldType.Guid => Guid.Parse(value).ToString(),
                _ => value
            };
        }

        /// <summary>
        /// Handles JsonElement values as well, such as those in UpdateManyAsync's object
        /// dictionaries; a JSON null counts as null and anything else becomes invariant text.
        /// </summary>
        private static string Text(object value) =>
            value is null or JsonElement { ValueKind: JsonValueKind.Null } ? null : Convert.ToString(value, CultureInfo.InvariantCulture);

        private static Dictionary<string, object> Values(Model model, IEnumerable<KeyValuePair<string, string>> data)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var (name, value) in data)
            {
                // Called only for its check, so one unknown name throws before any SQL runs.
                model.Column(name);
                // The dictionary ignores case, so of two names that differ only in case, the later
                // value is kept.
                values[name] = ToDb(model.Field(name), value);
            }
            return values;
        }

        private async Task<object> InsertRowAsync(Model model, IDictionary<string, string> data)
        {
            var values = Values(model, data);
            // Unless the key is an identity column, a caller who gives no key gets a new Guid as
            // text; a null KeyField counts as not identity.
            if (model.KeyField?.IsIdentity != true && !values.ContainsKey(model.Key))
            {
                values[model.Key] = Guid.NewGuid().ToString();
            }
            var sql = new Sql();
            // Column names come from data and were checked by Values; every value goes through
            // sql.Param.
            sql.Text($"INSERT INTO {model.Name} ({string.Join(", ", values.Keys.Select(DataTables.Quote))}) " +
                     $"VALUES ({string.Join(", ", values.Values.Select(sql.Param))})");
            await sql.ExecuteAsync(_db);
            // Returns the key that was given or generated, or, for an identity key, the rowid
            // SQLite just assigned.
            return values.TryGetValue(model.Key, out var key) ? key : await new Sql("SELECT last_insert_rowid()").ScalarAsync(_db);
        }

        private Task<int> UpdateRowsAsync(Model model, IEnumerable<KeyValuePair<string, string>> data, Func<Sql, string> where)
        {
            var values = Values(model, data);
            // With nothing to set, returns 0 without running a statement or evaluating where.
            if (values.Count == 0)
            {
                return Task.FromResult(0);
            }
            var sql = new Sql();
            // where runs after the SET list is built, so its parameters are added after those of
            // the SET list.
            sql.Text($"UPDATE {model.Name} SET {string.Join(", ", values.Select(v => $"{DataTables.Quote(v.Key)} = {sql.Param(v.Value)}"))}{where(sql)}");
            return sql.ExecuteAsync(_db);
        }

        /// <summary>
        /// The id is typed by the key field, so for a numeric key "42" is sent as 42L; without a
        /// key field it stays text.
        /// </summary>
        private string ByKey(Model model, Sql sql, string id) => $" WHERE {DataTables.Quote(model.Key)} = {sql.Param(ToDb(model.KeyField, id))}";

        public async Task<string> InsertAsync(Guid tableId, Dictionary<string, string> data)
        {
            return Text(await InsertRowAsync(await ModelAsync(tableId), data));
        }

        public async Task<List<string>> InsertManyAsync(Guid tableId, List<Dictionary<string, string>> list)
        {
            var model = await ModelAsync(tableId);
            // All rows share one transaction: if any insert throws, the commit is skipped and
            // disposing the transaction rolls the earlier inserts back. Keys come back in the
            // order of list.
            await using var transaction = await _db.Database.BeginTransactionAsync();
            var keys = new List<string>();
            foreach (var data in list)
            {
                keys.Add(Text(await InsertRowAsync(model, data)));
            }
            await transaction.CommitAsync();
            return keys;
        }

        public async Task<int> InsertAllAsync(Guid tableId, List<Dictionary<string, string>> list)
        {
            // The count always equals list.Count, because a failing insert throws instead of being
            // skipped.
            return (await InsertManyAsync(tableId, list)).Count;
        }

        public async Task<int> UpdateAsync(Guid tableId, string id, Dictionary<string, string> data)
        {
            var model = await ModelAsync(tableId);
            return await UpdateRowsAsync(model, data, sql => ByKey(model, sql, id));
        }

        public async Task<List<object>> UpdateManyAsync(Guid tableId, ICollection<Dictionary<string, object>> list)
        {
            var model = await ModelAsync(tableId);
            var updated = new List<object>();
            foreach (var row in list)
            {
                // Values are turned into text, and the dictionary ignores case, so a key column
                // spelled id or ID is found.
                var data = row.ToDictionary(v => v.Key, v => Text(v.Value), StringComparer.OrdinalIgnoreCase);
                // Rows without the key are skipped, and an id is reported only when its update
                // changed at least one row; rows are updated one by one, with no shared
                // transaction.
                if (data.Remove(model.Key, out var id) && await UpdateRowsAsync(model, data, sql => ByKey(model, sql, id)) > 0)
                {
                    updated.Add(id);
                }
            }
            return updated;
        }

        public async Task<int> UpdateByFilterAsync(Guid tableId, UpdateManyDto input)
        {
            var model = await ModelAsync(tableId);
            // A null filter, or one with no FkId and no conditions, adds no WHERE and updates
            // every row.
            return await UpdateRowsAsync(model, input.Data, sql => Where(model, input.Filter, sql));
        }

        public async Task<int> DeleteAsync(Guid tableId, string id)
        {
            var model = await ModelAsync(tableId);
            var sql = new Sql($"DELETE FROM {model.Name}");
            return await sql.Text(ByKey(model, sql, id)).ExecuteAsync(_db);
        }

        public async Task<int> DeleteByParentIdAsync(Guid tableId, string parentId)
        {
            var model = await ModelAsync(tableId);
            // The parent id is compared as given, without conversion.
            return await new Sql($"DELETE FROM {model.Name} WHERE {DataTables.Quote(DataTables.ParentColumn)} = ").Value(parentId).ExecuteAsync(_db);
        }

        public async Task<int> DeleteByFilterAsync(Guid tableId, FilterDto filter = null)
        {
            var model = await ModelAsync(tableId);
            var sql = new Sql($"DELETE FROM {model.Name}");
            // With the default null filter, every row is deleted.
            return await sql.Text(Where(model, filter, sql)).ExecuteAsync(_db);
        }

        public async Task<long> GetCountAsync(Guid tableId, FilterDto filter = null)
        {
            return await CountAsync(await ModelAsync(tableId), filter);
        }

        /// <summary>
        /// Counts with COUNT(*), because a null field selects *.
        /// </summary>
        private async Task<long> CountAsync(Model model, FilterDto filter) => Convert.ToInt64(await AggregateAsync(model, "COUNT", null, filter));

        /// <summary>
        /// SQLite's SUM, MAX, MIN and AVG return NULL over no rows, which Text turns into null;
        /// other results come back as invariant text.
        /// </summary>
        public async Task<string> GetSumAsync(Guid tableId, string field, FilterDto filter = null) => Text(await AggregateAsync(await ModelAsync(tableId), "SUM", field, filter));

        public async Task<string> GetMaxAsync(Guid tableId, string field, FilterDto filter = null) => Text(await AggregateAsync(await ModelAsync(tableId), "MAX", field, filter));

        public async Task<string> GetMinAsync(Guid tableId, string field, FilterDto filter = null) => Text(await AggregateAsync(await ModelAsync(tableId), "MIN", field, filter));

        public async Task<string> GetAverageAsync(Guid tableId, string field, FilterDto filter = null) => Text(await AggregateAsync(await ModelAsync(tableId), "AVG", field, filter));

        private async Task<object> AggregateAsync(Model model, string function, string field, FilterDto filter)
        {
            var sql = new Sql($"SELECT {function}({(field == null ? "*" : model.Column(field))}) FROM {model.Name}");
            return await sql.Text(Where(model, filter, sql)).ScalarAsync(_db);
        }

        public async Task<IDictionary<string, object>> GetAsync(Guid tableId, string id, string[] fields = null)
        {
            return await GetAsync(await ModelAsync(tableId), id, fields);
        }

        private async Task<IDictionary<string, object>> GetAsync(Model model, string id, string[] fields)
        {
            var sql = new Sql($"SELECT {Select(model, fields)} FROM {model.Name}");
            // Only the first row is used; when there is no row, KeyNotFoundException is thrown.
            return (await ReadAsync(sql.Text(ByKey(model, sql, id)))).FirstOrDefault()
                ?? throw new KeyNotFoundException($"Table {model.Table.Code} has no row {id}.");
        }

        public async Task<IEnumerable<IDictionary<string, object>>> GetListAsync(Guid tableId, FilterDto filter = null)
        {
            return await ReadAsync(Select(await ModelAsync(tableId), filter));
        }

        public async Task<PagedResultDto<IDictionary<string, object>>> GetPagedListAsync(Guid tableId, FilterDto filter = null, int skipCount = 0, int maxResultCount = 10)
        {
            return await PageAsync(await ModelAsync(tableId), filter, skipCount, maxResultCount);
        }

        private async Task<PagedResultDto<IDictionary<string, object>>> PageAsync(Model model, FilterDto filter, int skipCount, int maxResultCount)
        {
            var sql = Select(model, filter);
            // LIMIT and OFFSET are appended after the WHERE and ORDER BY that Select built.
            sql.Text($" LIMIT {sql.Param(maxResultCount)} OFFSET {sql.Param(skipCount)}");
            // The total comes from a separate COUNT over the same filter, so skip and limit do not
            // affect it.
            return new PagedResultDto<IDictionary<string, object>>(await CountAsync(model, filter), await ReadAsync(sql));
        }

        private static Sql Select(Model model, FilterDto filter)
        {
            var sql = new Sql($"SELECT {Select(model, filter?.Fields)} FROM {model.Name}");
            sql.Text(Where(model, filter, sql));
            var orders = filter?.Orders ?? new List<FieldOrderDto>();
            // Orders apply in list order, each ascending unless it is Desc; a FieldId picks the
            // column before Name is used.
            return orders.Count == 0 ? sql : sql.Text(" ORDER BY " + string.Join(", ",
                orders.Select(o => model.Column(o.FieldId, o.Name) + (o.Order == OrderType.Desc ? " DESC" : " ASC"))));
        }

        /// <summary>
        /// A null or empty field list selects every column.
        /// </summary>
        private static string Select(Model model, string[] fields) =>
            fields == null || fields.Length == 0 ? "*" : string.Join(", ", fields.Select(model.Column));

        private async Task<List<IDictionary<string, object>>> ReadAsync(Sql sql)
        {
            var rows = new List<IDictionary<string, object>>();
            await using var reader = await sql.ReaderAsync(_db);
            while (await reader.ReadAsync())
            {
                // Keys are the column names as the reader reports them, compared with case; a
                // database NULL becomes null.
                var row = new Dictionary<string, object>();
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The WHERE clause of a filter: FkId keeps the rows of one parent; each query group joins the
        /// groups before it by its conjunction, and inside it each condition and nested group joins the
        /// ones before it by its own.
        /// </summary>
        private static string Where(Model model, FilterDto filter, Sql sql)
        {
            var conditions = new List<string>();
            if (filter?.FkId != null)
            {
                // FkId is compared as text with the parent column.
                conditions.Add($"{DataTables.Quote(DataTables.ParentColumn)} = {sql.Param(filter.FkId.ToString())}");
            }
            if (Join((filter?.Query ?? new List<QueryGroupDto>()).Select(g => (g.Conjunction, Group(model, g, sql)))) is { } query)
            {
                conditions.Add(query);
            }
            // The parent condition and the query are joined by AND; with neither, the clause is
            // empty.
            return conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
        }

        /// <summary>
        /// A group's own conditions come first, then its nested groups, and all of them go through
        /// one left-to-right fold.
        /// </summary>
        private static string Group(Model model, QueryGroupDto group, Sql sql) =>
            Join(group.Fields.Select(f => (f.Conjunction, Condition(model, f, sql)))
                .Concat(group.Groups.Select(g => (g.Conjunction, Group(model, g, sql)))));

        private static string Join(IEnumerable<(Conjunction Conjunction, string Sql)> parts)
        {
            string joined = null;
            foreach (var (conjunction, part) in parts.Where(p => p.Sql != null))
            {
                // Folds left to right with parentheses, ignoring the first part's conjunction: a,
                // b with Or and c with And give ((a OR b) AND c). Null parts, such as empty
                // groups, are skipped, and if all parts are null the result is null.
                joined = joined == null ? part : $"({joined} {(conjunction == Conjunction.Or ? "OR" : "AND")} {part})";
            }
            return joined;
        }

        private static string Condition(Model model, QueryFieldDto condition, Sql sql)
        {
            var column = model.Column(condition.FieldId, condition.Name);
            // The quotes are trimmed to look up the field; the key and parent column find none, so
            // their constants stay text.
            var field = model.Field(column.Trim('"'));
            // The right side: a constant, as its field stores it unless the operation matches text, or another field.
            string Right(bool typed = true) =>
                condition.IsConst ? sql.Param(typed ? ToDb(field, condition.Value) : condition.Value) : model.Column(condition.Value);
            // LIKE operations use the untyped text, so a number is matched as written. In splits
            // Value on commas, trims and types each part, and always uses constants: "1, 2,3" on
            // an Int field gives parameters 1, 2 and 3. Any operation not listed becomes IS NOT
            // NULL.
            return condition.Operation switch
            {
                Operation.Equal => $"{column} = {Right()}",
                Operation.NotEqual => $"{column} <> {Right()}",
                Operation.Greater => $"{column} > {Right()}",
                Operation.GreaterOrEqual => $"{column} >= {Right()}",
                Operation.Less => $"{column} < {Right()}",
                Operation.LessOrEqual => $"{column} <= {Right()}",
                Operation.Contains => $"{column} LIKE '%' || {Right(false)} || '%'",
                Operation.StartsWith => $"{column} LIKE {Right(false)} || '%'",
                Operation.EndsWith => $"{column} LIKE '%' || {Right(false)}",
                Operation.In => $"{column} IN ({string.Join(", ", condition.Value.Split(',').Select(v => sql.Param(ToDb(field, v.Trim()))))})",
                Operation.IsNull => $"{column} IS NULL",
                _ => $"{column} IS NOT NULL"
            };
        }

        public async Task<IDictionary<string, StandardDataModelDto>> GetStandardAsync(Guid tableId, string id, string[] fields = null)
        {
            var model = await ModelAsync(tableId);
            return Standard(model, await GetAsync(model, id, fields));
        }

        public async Task<IEnumerable<IDictionary<string, StandardDataModelDto>>> GetStandardListAsync(Guid tableId, FilterDto filter = null)
        {
            var model = await ModelAsync(tableId);
            return (await ReadAsync(Select(model, filter))).Select(row => Standard(model, row)).ToList();
        }

        public async Task<PagedResultDto<IDictionary<string, StandardDataModelDto>>> GetStandardPagedListAsync(Guid tableId, FilterDto filter = null, int skipCount = 0, int maxResultCount = 10)
        {
            var model = await ModelAsync(tableId);
            var page = await PageAsync(model, filter, skipCount, maxResultCount);
            // The total is taken from the page, and only the items are standardized.
            return new PagedResultDto<IDictionary<string, StandardDataModelDto>>(page.TotalCount, page.Items.Select(row => Standard(model, row)).ToList());
        }

        /// <summary>
        /// Each column is standardized by its field; a column with no field, such as the key, keeps
        /// its raw value as Standard.
        /// </summary>
        private static IDictionary<string, StandardDataModelDto> Standard(Model model, IDictionary<string, object> row) =>
            row.ToDictionary(v => v.Key, v => Standard(model.Field(v.Key), v.Value));

        /// <summary>
        /// Original is always the value as read.
        /// </summary>
        private static StandardDataModelDto Standard(Field field, object value) =>
            new() { Original = value, Standard = field == null ? value : ToStandard(field, Text(value)) };

        /// <summary>
        /// The value as its field's type: numbers as numbers (a decimal to its Scale), Bool as true or false,
        /// DateTime by the field's Format, and an Enum as the text of its option in Options
        /// ([{"value": ..., "text": ...}]).
        /// </summary>
        private static object ToStandard(Field field, string text)
        {
            // Empty text, from null or an empty string, gives null for every type.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            switch ((FieldType)field.FieldType)
            {
                case FieldType.Int or FieldType.Long:
                    return long.Parse(text, CultureInfo.InvariantCulture);
                case FieldType.Decimal:
                    var number = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    // Math.Round rounds halves to even: with Scale 2, 2.345 becomes 2.34 and 2.355
                    // becomes 2.36.
                    return field.Scale.HasValue ? Math.Round(number, field.Scale.Value) : number;
                case FieldType.Bool:
                    // Stored bools are 1 or 0; any text other than "1" or true, in any case, gives
                    // false.
                    return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                case FieldType.DateTime:
                    var date = DateTime.Parse(text, CultureInfo.InvariantCulture);
                    // Without a Format, the DateTime itself is returned.
                    return string.IsNullOrEmpty(field.Format) ? date : date.ToString(field.Format, CultureInfo.InvariantCulture);
                case FieldType.Guid:
                    return Guid.Parse(text);
                // An Enum without Options falls to the default and keeps its text.
                case FieldType.Enum when !string.IsNullOrEmpty(field.Options):
                    using (var options = JsonDocument.Parse(field.Options))
                    {
                        // Each option's value is compared as text, so a JSON number 1 matches "1".
                        // With no match, FirstOrDefault yields a default element whose kind is not
                        // Object, and the text is kept. The returned strings are new, so they stay
                        // valid after the document is disposed.
                        return options.RootElement.EnumerateArray()
                            .FirstOrDefault(o => o.GetProperty("value").ToString() == text) is { ValueKind: JsonValueKind.Object } option
                            ? option.GetProperty("text").ToString()
                            : text;
                    }
                default:
                    return text;
            }
        }

        public async Task<bool> VerifyUniqueAsync(VerifyUniqueDto input)
        {
            var model = await ModelAsync(input.TableId);
            // FieldCode is checked and quoted before use, and the value is typed by its field.
            var column = model.Column(input.FieldCode);
            var sql = new Sql($"SELECT COUNT(*) FROM {model.Name} WHERE {column} = ");
            sql.Value(ToDb(model.Field(input.FieldCode), input.Data));
            if (input.ExcludeData != null)
            {
                // ExcludeData leaves out the row with that key, typed by the key field.
                sql.Text($" AND {DataTables.Quote(model.Key)} <> ").Value(ToDb(model.KeyField, input.ExcludeData));
            }
            // Returns true when no counted row holds the value.
            return Convert.ToInt64(await sql.ScalarAsync(_db)) == 0;
        }

        public Task<StandardDataModelDto> ConvertDataModelAsync(ConvertDataModelDto input)
        {
            // The field is mapped from the request, so it need not be stored.
            return Task.FromResult(Standard(input.Field.Adapt<Field>(), input.Data));
        }

        public async Task<StandardDataModelDto> ConvertDataModelAsync(ConvertDataModelByFieldIdDto input)
        {
            // An id with no stored field throws KeyNotFoundException; the field need not be
            // published or belong to a published table.
            var field = await _db.Fields.FindAsync(input.FieldId) ?? throw new KeyNotFoundException($"There is no Field for {input.FieldId}.");
            return Standard(field, input.Data);
        }
    }
}
