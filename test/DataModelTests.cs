/*
 * Tests the dynamic data service against the person table that InitializeAsync builds. TableAsync
 * reuses or creates the hr package, creates a table and its fields (optionally with an identity
 * key) and publishes it. Row turns a comma-separated line into a field-code dictionary, and Where,
 * Group and Is build filters. The tests cover writes, paging and aggregates, typed standard
 * values, uniqueness, filter logic, parent keys, identity keys and unpublished tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Enums;
using Volo.Abp;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    using IxvoLio.Abp.LowCode.Dtos.FieldDtos;
    using IxvoLio.Abp.LowCode.Dtos.PackageDtos;
    using IxvoLio.Abp.LowCode.Dtos.TableDtos;

    public class DataModelTests : LowCodeTestBase
    {
        protected Guid TableId;

        protected IDataModelAppService Data => Get<IDataModelAppService>();

        /// <summary>
        /// A published table person: name, age, salary (2 decimals), active, born (yyyy/MM/dd), gender (an enum).
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            TableId = await TableAsync("person", false,
                ("name", FieldType.String, null), ("age", FieldType.Int, null), ("salary", FieldType.Decimal, null),
                ("active", FieldType.Bool, null), ("born", FieldType.DateTime, "yyyy/MM/dd"), ("gender", FieldType.Enum, null));
        }

        protected async Task<Guid> TableAsync(string code, bool identity, params (string Code, FieldType Type, string Format)[] fields)
        {
            // Created only when the lookup finds none, so later tables such as numbered and draft
            // share the package.
            var package = await Get<IPackageAppService>().FindAsync("hr")
                ?? await Get<IPackageAppService>().CreateAsync(new CreatePackageDto { Name = "HR", NameSpace = "hr" });
            var table = await Get<ITableAppService>().CreateAsync(new CreateTableDto { Code = code, Name = code, PackageId = package.Id });
            if (identity)
            {
                // A long primary identity key, No, precedes the listed fields; the identity test
                // expects it to number rows 1 and 2.
                await Get<IFieldAppService>().CreateAsync(new CreateFieldDto
                {
                    TableId = table.Id, Code = "No", Name = "No", FieldType = (int)FieldType.Long, IsPrimary = true, IsIdentity = true
                });
            }
            var index = 0;
            foreach (var (fieldCode, type, format) in fields)
            {
                await Get<IFieldAppService>().CreateAsync(new CreateFieldDto
                {
                    TableId = table.Id, Code = fieldCode, Name = fieldCode, FieldType = (int)type, SortIndex = ++index, Format = format,
                    Scale = 2, Options = type == FieldType.Enum ? "[{\"value\":\"1\",\"text\":\"Male\"},{\"value\":2,\"text\":\"Female\"}]" : null
                });
            }
            // Published before use; reading an unpublished table throws, as the last test shows.
            await Get<ITableAppService>().PublishAsync(table.Id);
            return table.Id;
        }

        protected Task<List<string>> PeopleAsync(params string[] rows) => Data.InsertManyAsync(TableId, rows.Select(Row).ToList());

        /// <summary>
        /// A row from "name,age,salary,active,born,gender[,ParentId]".
        /// </summary>
        private static Dictionary<string, string> Row(string row)
        {
            var values = row.Split(',');
            var codes = new[] { "name", "age", "salary", "active", "born", "gender", "ParentId" };
            // Zip pairs values with codes by position, and empty values are dropped so that the
            // field is absent: "Bob,40,,false,,,p1" gives only name, age, active and ParentId.
            return codes.Zip(values).Where(p => p.Second.Length > 0).ToDictionary(p => p.First, p => p.Second);
        }

        private static FilterDto Where(params QueryGroupDto[] groups) => new() { Query = groups.ToList() };

        private static QueryGroupDto Group(params QueryFieldDto[] fields) => new() { Fields = fields.ToList() };

        /// <summary>
        /// IsConst marks Value as a literal; without it Value names a field, as in the salary &gt;
        /// age check.
        /// </summary>
        private static QueryFieldDto Is(string name, Operation operation, string value = null, Conjunction conjunction = Conjunction.And) =>
            new() { Name = name, Operation = operation, Value = value, IsConst = true, Conjunction = conjunction };

        private async Task<string[]> NamesAsync(FilterDto filter) =>
            (await Data.GetListAsync(TableId, filter)).Select(r => (string)r["name"]).ToArray();

        [Fact]
        public async Task Rows_are_inserted_updated_and_deleted()
        {
            // Ann's values come back typed: age as the long 30, "true" as the long 1, and the date
            // with a midnight time.
            var ann = await Data.InsertAsync(TableId, Row("Ann,30,1000.5,true,2000-01-02,1"));
            var keys = await PeopleAsync("Bob,40,,false,,,p1", "Cid,50,,0,,,p1");
            Assert.Equal(1, await Data.InsertAllAsync(TableId, new List<Dictionary<string, string>> { Row("Dan,60") }));
            Assert.Equal(2, keys.Count);

            var row = await Data.GetAsync(TableId, ann);
            Assert.Equal(30L, row["age"]);
            Assert.Equal(1L, row["active"]);
            Assert.Equal("2000-01-02 00:00:00", row["born"]);
            Assert.Equal(new[] { "name" }, (await Data.GetAsync(TableId, ann, new[] { "name" })).Keys);
            // Bob's false and Cid's 0 both equal "0"; Ann has 1 and Dan no value, so the count is
            // 2.
            Assert.Equal(2, await Data.GetCountAsync(TableId, Where(Group(Is("active", Operation.Equal, "0")))));

            Assert.Equal(1, await Data.UpdateAsync(TableId, ann, new Dictionary<string, string> { ["age"] = "31" }));
            Assert.Equal(0, await Data.UpdateAsync(TableId, "missing", new Dictionary<string, string> { ["age"] = "1" }));
            var updated = await Data.UpdateManyAsync(TableId, new List<Dictionary<string, object>>
            {
                new() { ["Id"] = keys[0], ["age"] = 41 }, new() { ["Id"] = "missing", ["age"] = 1 }
            });
            // Only keys of rows actually updated come back, and "missing" updates nothing without
            // throwing.
            Assert.Equal(new object[] { keys[0] }, updated);
            // After the updates the ages are 31, 41, 50 and 60, so age > 45 picks Cid and Dan.
            Assert.Equal(2, await Data.UpdateByFilterAsync(TableId, new UpdateManyDto
            {
                Data = { ["salary"] = "9" }, Filter = Where(Group(Is("age", Operation.Greater, "45")))
            }));
            Assert.Equal(new object[] { 31L, 41L, 50L, 60L }, (await Data.GetListAsync(TableId)).Select(r => r["age"]).OrderBy(a => a));
            // Ann's 1000.5 plus 9 each for Cid and Dan; Bob's salary is empty and adds nothing.
            Assert.Equal("1018.5", await Data.GetSumAsync(TableId, "salary"));

            Assert.Equal(1, await Data.DeleteAsync(TableId, ann));
            // Bob and Cid have ParentId p1; DeleteByFilterAsync with no filter then removes the
            // one row left, Dan.
            Assert.Equal(2, await Data.DeleteByParentIdAsync(TableId, "p1"));
            Assert.Equal(1, await Data.DeleteByFilterAsync(TableId));
            Assert.Equal(0, await Data.GetCountAsync(TableId));
            // A missing row throws KeyNotFoundException, which ErrorResponses answers with 404.
            await Assert.ThrowsAsync<KeyNotFoundException>(() => Data.GetAsync(TableId, ann));
        }

        [Fact]
        public async Task Rows_are_read_paged_counted_and_aggregated()
        {
            await PeopleAsync("Ann,30,10.25", "Bob,40,20", "Cid,50,30");
            // Orders by age descending and returns only the name column.
            var oldest = new FilterDto { Orders = { new FieldOrderDto { Name = "age", Order = OrderType.Desc } }, Fields = new[] { "name" } };

            Assert.Equal(new[] { "Cid", "Bob", "Ann" }, await NamesAsync(oldest));
            // The single item is Bob, the second of Cid, Bob, Ann, while TotalCount still counts
            // all three rows.
            var page = await Data.GetPagedListAsync(TableId, oldest, 1, 1);
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("Bob", Assert.Single(page.Items)["name"]);
            Assert.Equal(2, await Data.GetCountAsync(TableId, Where(Group(Is("age", Operation.GreaterOrEqual, "40")))));
            Assert.Equal("60.25", await Data.GetSumAsync(TableId, "salary"));
            // Aggregates come back as strings.
            Assert.Equal("50", await Data.GetMaxAsync(TableId, "age"));
            Assert.Equal("30", await Data.GetMinAsync(TableId, "age"));
            // (30 + 40 + 50) / 3 = 40, and the filter keeps every row.
            Assert.Equal("40", await Data.GetAverageAsync(TableId, "age", Where(Group(Is("name", Operation.NotEqual, "x")))));
        }

        [Fact]
        public async Task Standard_forms_give_each_value_as_its_field_type()
        {
            var ann = await Data.InsertAsync(TableId, Row("Ann,30,1000.456,1,2000-01-02,2"));

            var standard = await Data.GetStandardAsync(TableId, ann);
            // Standard holds the typed value rounded to the field's Scale, while Original keeps
            // the stored text.
            Assert.Equal(1000.46m, standard["salary"].Standard);
            Assert.Equal(true, standard["active"].Standard);
            // Formatted by the field's Format, yyyy/MM/dd.
            Assert.Equal("2000/01/02", standard["born"].Standard);
            Assert.Equal("Female", standard["gender"].Standard);
            Assert.Equal("2", standard["gender"].Original);
            Assert.Equal(30L, Assert.Single(await Data.GetStandardListAsync(TableId))["age"].Standard);
            Assert.Equal(1, (await Data.GetStandardPagedListAsync(TableId)).TotalCount);

            var gender = await Get<IFieldAppService>().GetAsync(TableId, "gender");
            // Converts a loose value by a field DTO or by field id: "1" maps to Male, while "3",
            // found in no option, comes back unchanged.
            Assert.Equal("Male", (await Data.ConvertDataModelAsync(new ConvertDataModelDto { Field = gender, Data = "1" })).Standard);
            Assert.Equal("3", (await Data.ConvertDataModelAsync(new ConvertDataModelByFieldIdDto { FieldId = gender.Id, Data = "3" })).Standard);
        }

        [Fact]
        public async Task Verify_unique_leaves_out_the_record_being_edited()
        {
            var keys = await PeopleAsync("Ann", "Bob");
            Assert.False(await Data.VerifyUniqueAsync(new VerifyUniqueDto { TableId = TableId, FieldCode = "name", Data = "Ann" }));
            // ExcludeData holds the key of the row being edited, so Ann's own row does not count.
            Assert.True(await Data.VerifyUniqueAsync(new VerifyUniqueDto { TableId = TableId, FieldCode = "name", Data = "Ann", ExcludeData = keys[0] }));
            Assert.True(await Data.VerifyUniqueAsync(new VerifyUniqueDto { TableId = TableId, FieldCode = "name", Data = "Cid" }));
        }

        [Fact]
        public async Task Filters_join_groups_in_order_compare_fields_and_take_lists()
        {
            // Rows as name, age, salary and ParentId: Ann 30/30/p1, Bob 40/10/p2, Cid 50/60/p1,
            // Dan 60/70/p2. Joining left to right is what makes the second check give only Bob,
            // since an AND-first reading, Ann OR (Bob AND age > 35), would also give Ann. The
            // salary > age check passes Cid (60 > 50) and Dan (70 > 60) only.
            await PeopleAsync("Ann,30,30,,,,p1", "Bob,40,10,,,,p2", "Cid,50,60,,,,p1", "Dan,60,70,,,,p2");
            var byName = new List<FieldOrderDto> { new() { Name = "name" } };

            // (age < 35 OR age > 55) AND NOT name = Dan, with the Or inside a nested group
            var nested = new QueryGroupDto { Groups = { Group(Is("age", Operation.Less, "35"), Is("age", Operation.Greater, "55", Conjunction.Or)) } };
            nested.Fields.Add(Is("name", Operation.NotEqual, "Dan"));
            // age < 35 OR age > 55 gives Ann and Dan, and name != Dan then leaves Ann.
            Assert.Equal(new[] { "Ann" }, await NamesAsync(new FilterDto { Query = { nested }, Orders = byName }));
            // groups join the ones before them: (name = Ann OR name = Bob) AND age > 35
            Assert.Equal(new[] { "Bob" }, await NamesAsync(Where(Group(Is("name", Operation.Equal, "Ann")),
                new QueryGroupDto { Conjunction = Conjunction.Or, Fields = { Is("name", Operation.Equal, "Bob") } },
                Group(Is("age", Operation.Greater, "35")))));
            // salary > age, the right side a field
            Assert.Equal(new[] { "Cid", "Dan" }, await NamesAsync(new FilterDto
            {
                Query = { Group(new QueryFieldDto { Name = "salary", Operation = Operation.Greater, Value = "age" }) }, Orders = byName
            }));
            // In takes a comma-separated list, and the space after the comma is tolerated.
            Assert.Equal(new[] { "Ann", "Dan" }, await NamesAsync(new FilterDto { Query = { Group(Is("age", Operation.In, "30, 60")) }, Orders = byName }));
            Assert.Equal(new[] { "Bob", "Dan" }, await NamesAsync(new FilterDto { Query = { Group(Is("ParentId", Operation.Equal, "p2")) }, Orders = byName }));
            // Ann starts with A and Cid ends with d, while Dan ends with n; the two rows come
            // oldest first.
            Assert.Equal(new[] { "Cid", "Ann" }, await NamesAsync(new FilterDto
            {
                Query = { Group(Is("name", Operation.StartsWith, "A"), Is("name", Operation.EndsWith, "d", Conjunction.Or)) },
                Orders = { new FieldOrderDto { Name = "age", Order = OrderType.Desc } }
            }));
            // No row here has born set, so Contains alone decides.
            Assert.Equal(new[] { "Ann" }, await NamesAsync(Where(Group(Is("born", Operation.IsNull), Is("name", Operation.Contains, "nn")))));
            // An unknown field code throws UserFriendlyException, which ErrorResponses answers
            // with 403.
            await Assert.ThrowsAsync<UserFriendlyException>(() => NamesAsync(Where(Group(Is("nothing", Operation.IsNull)))));
        }

        [Fact]
        public async Task Parent_rows_identity_keys_and_unpublished_tables()
        {
            var parent = Guid.NewGuid();
            // The seventh value is ParentId; Bob has none.
            await PeopleAsync("Ann,,,,,," + parent, "Bob");
            Assert.Equal(new[] { "Ann" }, await NamesAsync(new FilterDto { FkId = parent }));

            var numbered = await TableAsync("numbered", true, ("title", FieldType.String, null));
            // Identity keys are generated as 1 and 2 in insertion order and returned as strings.
            Assert.Equal(new[] { "1", "2" }, await Data.InsertManyAsync(numbered, new List<Dictionary<string, string>> { new() { ["title"] = "a" }, new() { ["title"] = "b" } }));
            Assert.Equal("b", (await Data.GetAsync(numbered, "2"))["title"]);

            var draft = await Get<ITableAppService>().CreateAsync(new CreateTableDto { Code = "draft", Name = "Draft", PackageId = (await Get<IPackageAppService>().FindAsync("hr")).Id });
            // The table is created but never published, so reading it throws.
            await Assert.ThrowsAsync<UserFriendlyException>(() => Data.GetCountAsync(draft.Id));
        }
    }
}
