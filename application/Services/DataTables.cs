using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using IxvoLio.Abp.LowCode.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace IxvoLio.Abp.LowCode.Services
{
    /// <summary>
    /// The real SQLite table that publishing a table creates: a key column (Id, or the field marked
    /// IsPrimary), ParentId, and a column for each non-virtual field, named by its code.
    /// </summary>
    public static class DataTables
    {
        public const string ParentColumn = "ParentId";

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so the name is Data_ followed by
        /// those digits.
        /// </summary>
        public static string Name(Table table) => $"Data_{table.Id:N}";

        /// <summary>
        /// Wraps the name in double quotes and doubles any quote inside it, so a"b becomes "a""b";
        /// table and column names cannot be parameters, so they go through this.
        /// </summary>
        public static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

        /// <summary>
        /// Virtual fields get no column.
        /// </summary>
        public static List<Field> StoredFields(Table table) =>
            table.Fields.Where(f => !f.Virtually).OrderBy(f => f.SortIndex).ToList();

        /// <summary>
        /// When several stored fields are marked IsPrimary, the one with the lowest SortIndex wins;
        /// null when none is.
        /// </summary>
        public static Field Primary(Table table) => StoredFields(table).FirstOrDefault(f => f.IsPrimary);

        public static string KeyColumn(Table table) => Primary(table)?.Code ?? "Id";

        /// <summary>
        /// Every column with its definition, the key first.
        /// </summary>
        public static Dictionary<string, string> Columns(Table table)
        {
            var primary = Primary(table);
            // Keys are case-insensitive, like SQLite column names, so a field coded "parentid" or
            // "ID" collides with a built-in column instead of yielding a duplicate. The key is
            // added first: without a primary field it is TEXT Id; an identity primary is INTEGER
            // AUTOINCREMENT whatever its field type; otherwise, for example, a Decimal primary
            // gives NUMERIC PRIMARY KEY.
            var columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [KeyColumn(table)] = primary == null ? "TEXT PRIMARY KEY"
                    : primary.IsIdentity ? "INTEGER PRIMARY KEY AUTOINCREMENT"
                    : SqlType(primary) + " PRIMARY KEY"
            };
            // Skipped when the primary field is itself coded ParentId.
            columns.TryAdd(ParentColumn, "TEXT");
            foreach (var field in StoredFields(table))
            {
                // TryAdd keeps the first definition, so the primary field keeps its PRIMARY KEY
                // definition, and a field coded ParentId gets no column of its own.
                columns.TryAdd(field.Code, SqlType(field));
            }
            return columns;
        }

        /// <summary>
        /// The stored number is cast to FieldType; DateTime, Guid, Enum and any number outside the
        /// enum fall to TEXT.
        /// </summary>
        private static string SqlType(Field field) => (FieldType)field.FieldType switch
        {
            FieldType.Int or FieldType.Long or FieldType.Bool => "INTEGER",
            FieldType.Decimal => "NUMERIC",
            _ => "TEXT"
        };

        /// <summary>
        /// Creates the table, or adds the columns that it does not have yet.
        /// </summary>
        public static async Task CreateOrWidenAsync(LowCodeDbContext db, Table table)
        {
            // Case-insensitive, so an existing column "Name" matches a field coded "name" and is
            // not added again.
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            await using (var reader = await new Sql("SELECT name FROM pragma_table_info(").Value(Name(table)).Text(")").ReaderAsync(db))
            {
                while (await reader.ReadAsync())
                {
                    existing.Add(reader.GetString(0));
                }
            }
            var columns = Columns(table);
            // A real table always has at least one column, so no rows means the table is not there
            // yet.
            if (existing.Count == 0)
            {
                await new Sql($"CREATE TABLE {Quote(Name(table))} ({string.Join(", ", columns.Select(c => $"{Quote(c.Key)} {c.Value}"))})")
                    .ExecuteAsync(db);
                return;
            }
            // SQLite's ADD COLUMN takes one column per statement, hence one ALTER for each missing
            // column.
            foreach (var column in columns.Where(c => !existing.Contains(c.Key)))
            {
                await new Sql($"ALTER TABLE {Quote(Name(table))} ADD COLUMN {Quote(column.Key)} {column.Value}").ExecuteAsync(db);
            }
        }
    }

    /// <summary>
    /// A statement built in parts, every value as a parameter, run on the context's connection.
    /// </summary>
    public class Sql
    {
        private readonly System.Text.StringBuilder _text = new();
        /// <summary>
        /// A value's position in this list is its parameter number.
        /// </summary>
        private readonly List<object> _values = new();

        public Sql(string text = "")
        {
            _text.Append(text);
        }

        public Sql Text(string text)
        {
            _text.Append(text);
            return this;
        }

        /// <summary>
        /// Adds a parameter and returns its name, to be placed in the text.
        /// </summary>
        public string Param(object value)
        {
            // The name is @p plus the value's index: the first call returns @p0, the second @p1.
            // The caller must put the name into the text itself; Value does both.
            _values.Add(value);
            return "@p" + (_values.Count - 1);
        }

        public Sql Value(object value) => Text(Param(value));

        private async Task<DbCommand> CommandAsync(LowCodeDbContext db)
        {
            // The command is built on the raw connection outside EF's own execution, so the
            // connection is opened here first.
            await db.Database.OpenConnectionAsync();
            var command = db.Database.GetDbConnection().CreateCommand();
            command.CommandText = _text.ToString();
            // Joins the transaction begun on the context, if any, so these statements commit or
            // roll back with it.
            command.Transaction = db.Database.CurrentTransaction?.GetDbTransaction();
            for (var i = 0; i < _values.Count; i++)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                // A null value is sent as DBNull, which is how ADO.NET providers write SQL NULL.
                parameter.Value = _values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public async Task<int> ExecuteAsync(LowCodeDbContext db)
        {
            await using var command = await CommandAsync(db);
            return await command.ExecuteNonQueryAsync();
        }

        public async Task<object> ScalarAsync(LowCodeDbContext db)
        {
            await using var command = await CommandAsync(db);
            var value = await command.ExecuteScalarAsync();
            // DBNull is returned as null, so the caller never sees DBNull.
            return value is DBNull ? null : value;
        }

        public async Task<DbDataReader> ReaderAsync(LowCodeDbContext db)
        {
            // The caller owns the returned reader and must dispose it, as CreateOrWidenAsync does.
            var command = await CommandAsync(db);
            return await command.ExecuteReaderAsync();
        }
    }
}
