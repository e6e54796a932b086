/*
 * Exercises the definition services of the low-code application (packages, groups, tables, fields,
 * table groups and designs) through the module that LowCodeTestBase starts on a fresh SQLite file
 * for each test. Services are obtained through Get, so every call runs in a scope of its own, as
 * an HTTP request would. TableAsync and FieldAsync build the common fixture: a "crm" package that
 * is created once and then reused, with tables and fields inside it. The last test reads the
 * SQLite schema directly through Columns to check that publishing a table creates or widens its
 * physical data table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Enums;
using Microsoft.Data.Sqlite;
using Volo.Abp;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    using IxvoLio.Abp.LowCode.Dtos.DesignDtos;
    using IxvoLio.Abp.LowCode.Dtos.FieldDtos;
    using IxvoLio.Abp.LowCode.Dtos.GroupDtos;
    using IxvoLio.Abp.LowCode.Dtos.PackageDtos;
    using IxvoLio.Abp.LowCode.Dtos.TableDtos;
    using IxvoLio.Abp.LowCode.Dtos.TableGroupDtos;

    public class DefinitionServiceTests : LowCodeTestBase
    {
        /// <summary>
        /// Id of the "crm" package, set by TableAsync; any test that passes _packageId to a service
        /// must call TableAsync first.
        /// </summary>
        private Guid _packageId;

        private async Task<TableDto> TableAsync(string code, bool isSystem = false)
        {
            // Reuses the "crm" package when it already exists, so a second call in the same test
            // puts its table into the same package instead of creating another one.
            _packageId = (await Get<IPackageAppService>().FindAsync("crm"))?.Id
                ?? (await Get<IPackageAppService>().CreateAsync(new CreatePackageDto { Name = "CRM", NameSpace = "crm" })).Id;
            return await Get<ITableAppService>().CreateAsync(new CreateTableDto { Code = code, Name = code, PackageId = _packageId, IsSystem = isSystem });
        }

        /// <summary>
        /// Creates a field whose name equals its code; the FieldType enum is sent as its int value
        /// because CreateFieldDto takes an int.
        /// </summary>
        private Task<FieldDto> FieldAsync(Guid tableId, string code, FieldType type, int sortIndex = 0, Guid? groupId = null) =>
            Get<IFieldAppService>().CreateAsync(new CreateFieldDto
            {
                TableId = tableId, Code = code, Name = code, FieldType = (int)type, SortIndex = sortIndex, GroupId = groupId
            });

        [Fact]
        public async Task Package_is_read_with_its_group_and_tables_and_found_by_namespace()
        {
            var group = await Get<IGroupAppService>().CreateAsync(new CreateGroupDto { Code = "sales", Name = "Sales" });
            var packages = Get<IPackageAppService>();
            var package = await packages.CreateAsync(new CreatePackageDto { Name = "Orders", NameSpace = "orders", GroupId = group.Id, Flag = 2 });
            // A second package with no group, so the unfiltered list counts 2 while the "ord"
            // filter matches only "orders".
            await packages.CreateAsync(new CreatePackageDto { Name = "Stock", NameSpace = "stock" });
            await Get<ITableAppService>().CreateAsync(new CreateTableDto { Code = "order", Name = "Order", PackageId = package.Id });

            var read = await packages.GetAsync(package.Id);
            Assert.Equal("Sales", read.Group.Name);
            Assert.Equal("order", Assert.Single(read.Tables).Code);
            // The service is expected to fill CreationTime rather than leave it at its default.
            Assert.NotEqual(default, read.CreationTime);
            Assert.Equal(package.Id, Assert.Single((await packages.GetListAsync(new PackageListDto { Filter = "ord" })).Items).Id);
            Assert.Equal(package.Id, Assert.Single((await packages.GetListAsync(new PackageListDto { Flag = 2 })).Items).Id);
            Assert.Equal(2, (await packages.GetListAsync(new PackageListDto())).TotalCount);
            Assert.True(await packages.ExistAsync("orders"));
            Assert.Equal(package.Id, (await packages.FindAsync("orders")).Id);
            Assert.Null(await packages.FindAsync("nothing"));

            await Get<IPackageAppService>().UpdateAsync(package.Id, new UpdatePackageDto { Name = "Sales orders" });
            var updated = await Get<IPackageAppService>().GetAsync(package.Id);
            Assert.Equal(("Sales orders", "orders"), (updated.Name, updated.NameSpace));
            // LastModificationTime is null until an update sets it.
            Assert.NotNull(updated.LastModificationTime);
        }

        [Fact]
        public async Task Groups_are_listed_by_criteria_and_found_by_parent_and_code()
        {
            var groups = Get<IGroupAppService>();
            var root = await groups.CreateAsync(new CreateGroupDto { Code = "a", Name = "Root", GroupType = GroupType.Table });
            // Root and child share the code "a" and differ only by ParentId, so FindAsync must
            // match on both the parent and the code.
            var child = await groups.CreateAsync(new CreateGroupDto { Code = "a", Name = "Child", ParentId = root.Id, GroupType = GroupType.Table, Category = 1 });
            await groups.CreateAsync(new CreateGroupDto { Code = "b", Name = "Other", GroupType = GroupType.Field, Category = 1 });

            // A null parent matches only the top-level group with code "a".
            Assert.Equal(root.Id, (await groups.FindAsync(null, "a")).Id);
            Assert.Equal(child.Id, (await groups.FindAsync(root.Id, "a")).Id);
            // The child has no child of its own, so this lookup returns null rather than throwing.
            Assert.Null(await groups.FindAsync(child.Id, "a"));
            // The Field-type group "Other" is excluded, which leaves Root and Child.
            Assert.Equal(2, (await groups.GetAllListAsync(new GroupListDto { GroupType = GroupType.Table })).Count);
            // "Other" also has Category 1 but the wrong GroupType, so only Child remains.
            Assert.Equal(child.Id, Assert.Single(await groups.GetAllListAsync(new GroupListDto { GroupType = GroupType.Table, Category = 1 })).Id);
            Assert.Equal(child.Id, Assert.Single(await groups.GetAllListAsync(new GroupListDto { ParentId = root.Id })).Id);
            // Only "Other" has the code "b", and none of the three names contains a "b".
            Assert.Equal("Other", Assert.Single(await groups.GetAllListAsync(new GroupListDto { Filter = "b" })).Name);
        }

        [Fact]
        public async Task Tables_are_found_by_package_and_code_and_listed_with_or_without_fields()
        {
            var tables = Get<ITableAppService>();
            var customer = await TableAsync("customer");
            var invoice = await TableAsync("invoice");
            await FieldAsync(customer.Id, "name", FieldType.String, 2);
            await FieldAsync(customer.Id, "code", FieldType.String, 1);

            Assert.Equal(new[] { "code", "name" }, (await tables.GetAsync(customer.Id)).Fields.Select(f => f.Code));
            Assert.Equal(customer.Id, (await tables.GetAsync(_packageId, "customer")).Id);
            // Looks the table up by the package namespace string instead of its id.
            Assert.Equal(customer.Id, (await tables.FindAsync("crm", "customer")).Id);
            // An unknown namespace yields null, not an exception.
            Assert.Null(await tables.FindAsync("other", "customer"));
            Assert.Null(await tables.FindAsync(_packageId, "nothing"));
            Assert.True(await tables.ExistAsync(_packageId, "invoice"));
            Assert.Equal(2, (await tables.GetListAsync(_packageId)).Count);
            Assert.Equal(invoice.Id, Assert.Single(await tables.GetListAsync(new List<Guid> { invoice.Id })).Id);
            // WithDetail = false is expected to leave Fields null, and "Code desc" puts invoice
            // ahead of customer.
            var withoutDetail = await tables.GetListAsync(new TableListDto { PackageId = _packageId, WithDetail = false, Sorting = "Code desc" });
            Assert.Equal(new[] { "invoice", "customer" }, withoutDetail.Items.Select(t => t.Code));
            Assert.All(withoutDetail.Items, t => Assert.Null(t.Fields));
            // With WithDetail left unset the fields are loaded, so customer reports its two
            // fields.
            Assert.Equal(2, (await tables.GetAllListAsync(new TableListDto { PackageId = _packageId })).Single(t => t.Code == "customer").Fields.Count);
        }

        [Fact]
        public async Task Fields_are_listed_by_table_and_group_and_found_by_code()
        {
            var fields = Get<IFieldAppService>();
            var table = await TableAsync("customer");
            var group = await Get<IGroupAppService>().CreateAsync(new CreateGroupDto { Code = "contact", Name = "Contact", GroupType = GroupType.Field });
            // Phone is the only field in the contact group; age has no group.
            var phone = await FieldAsync(table.Id, "phone", FieldType.String, 1, group.Id);
            var age = await FieldAsync(table.Id, "age", FieldType.Int, 2);

            Assert.Equal(phone.Id, Assert.Single((await fields.GetListAsync(new FieldListDto { TableId = table.Id, GroupId = group.Id })).Items).Id);
            // The field read back by code carries its group, so the group's name is available.
            Assert.Equal("Contact", (await fields.GetAsync(table.Id, "phone")).Group.Name);
            Assert.Equal((int)FieldType.Int, (await fields.FindAsync(table.Id, "age")).FieldType);
            Assert.Null(await fields.FindAsync(table.Id, "nothing"));
            Assert.True(await fields.ExistAsync(table.Id, "age"));
            // The order phone, age follows SortIndex 1 and 2.
            Assert.Equal(new[] { phone.Id, age.Id }, (await fields.GetListAsync(table.Id)).Select(f => f.Id));
            Assert.Equal(age.Id, Assert.Single(await fields.GetListAsync(new List<Guid> { age.Id })).Id);
        }

        [Fact]
        public async Task Table_groups_keep_their_checks_and_are_fetched_by_ids()
        {
            var groups = Get<ITableGroupAppService>();
            var first = await groups.CreateAsync(new CreateOrUpdateTableGroupDto
            {
                Name = "Quarter", Verifies = new[] { new TableGroupVerify { Expression = "a = b", Message = "Totals differ" } }
            });
            await groups.CreateAsync(new CreateOrUpdateTableGroupDto { Name = "Year" });

            Assert.Equal("Totals differ", Assert.Single((await groups.GetAsync(first.Id)).Verifies).Message);
            // TableGroupListAsync returns only the groups whose ids were requested.
            Assert.Equal("Quarter", Assert.Single(await groups.TableGroupListAsync(new[] { first.Id })).Name);
            await groups.DeleteAsync(first.Id);
            // After the delete, only "Year" remains.
            Assert.Equal(1, (await groups.GetListAsync(new TableGroupListDto())).TotalCount);
        }

        [Fact]
        public async Task Saving_a_design_adds_a_version_and_only_the_newest_is_latest()
        {
            var designs = Get<IDesignAppService>();
            // A design series is keyed by TableId, DesignType and Code; the random TableId has no
            // table created behind it.
            var input = new CreateDesignDto { TableId = Guid.NewGuid(), DesignType = DesignType.Form, Code = "edit", JsonData = "{}" };
            var first = await designs.SaveAsync(input);
            // Saving the same input again adds version 2 instead of overwriting version 1.
            var second = await designs.SaveAsync(input);
            // Same table and code but a different DesignType, so this is a separate series that
            // starts at version 1.
            var other = await designs.SaveAsync(new CreateDesignDto { TableId = input.TableId, DesignType = DesignType.List, Code = "edit" });
            var published = await designs.PublishAsync(input);

            Assert.Equal(new[] { 1, 2, 1, 3 }, new[] { first.Version, second.Version, other.Version, published.Version });
            // Version 2 stops being the latest once the publish adds version 3.
            Assert.False((await designs.GetAsync(second.Id)).IsLatest);
            // The List design is untouched by the Form series and stays latest.
            Assert.True((await designs.GetAsync(other.Id)).IsLatest);
            Assert.True(published.IsLatest && published.Published);
            // Publishing by id marks an older version as published.
            await Get<IDesignAppService>().PublishAsync(first.Id);
            Assert.True((await Get<IDesignAppService>().GetAsync(first.Id)).Published);
            // Four rows in total: three Form versions and one List version.
            Assert.Equal(4, (await designs.GetListAsync(new DesignListDto())).TotalCount);
        }

        [Fact]
        public async Task Missing_ids_are_not_found_and_system_tables_and_fields_are_refused()
        {
            // Unknown ids surface as KeyNotFoundException in reads and deletes.
            await Assert.ThrowsAsync<KeyNotFoundException>(() => Get<IPackageAppService>().GetAsync(Guid.NewGuid()));
            await Assert.ThrowsAsync<KeyNotFoundException>(() => Get<ITableAppService>().GetAsync(Guid.NewGuid(), "x"));
            await Assert.ThrowsAsync<KeyNotFoundException>(() => Get<IFieldAppService>().DeleteAsync(Guid.NewGuid()));

            // A table marked IsSystem can be created, but updating or deleting it raises
            // UserFriendlyException.
            var table = await TableAsync("users", isSystem: true);
            await Assert.ThrowsAsync<UserFriendlyException>(() => Get<ITableAppService>().UpdateAsync(table.Id, new UpdateTableDto { Name = "x" }));
            await Assert.ThrowsAsync<UserFriendlyException>(() => Get<ITableAppService>().DeleteAsync(table.Id));
            // Creating a system field is allowed; only its update and its delete are refused.
            var field = await Get<IFieldAppService>().CreateAsync(new CreateFieldDto { TableId = table.Id, Code = "id", Name = "Id", IsSystem = true });
            await Assert.ThrowsAsync<UserFriendlyException>(() => Get<IFieldAppService>().UpdateAsync(field.Id, new UpdateFieldDto { Name = "x" }));
            await Assert.ThrowsAsync<UserFriendlyException>(() => Get<IFieldAppService>().DeleteAsync(field.Id));
        }

        [Fact]
        public async Task Publishing_creates_the_data_table_and_a_later_publish_adds_new_columns()
        {
            var tables = Get<ITableAppService>();
            var table = await TableAsync("customer");
            await FieldAsync(table.Id, "name", FieldType.String);
            await Get<IFieldAppService>().CreateAsync(new CreateFieldDto { TableId = table.Id, Code = "label", Name = "Label", Virtually = true });
            await tables.PublishAsync(table.Id);
            // The physical table starts with Id and ParentId, then one column for each non-virtual
            // field.
            Assert.Equal(new[] { "Id", "ParentId", "name" }, Columns(table.Id));

            var age = await FieldAsync(table.Id, "age", FieldType.Int);
            // A field added after a publish stays unpublished until the table is published again.
            Assert.False(age.Published);
            await tables.PublishAsync(table.Id);
            // The second publish appends "age" and keeps the existing columns and their order.
            Assert.Equal(new[] { "Id", "ParentId", "name", "age" }, Columns(table.Id));
            Assert.True((await tables.GetAsync(table.Id)).Published);
            Assert.True((await Get<IFieldAppService>().GetAsync(age.Id)).Published);
        }

        private string[] Columns(Guid tableId)
        {
            using var connection = new SqliteConnection($"Data Source={DatabaseFile}");
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = $"SELECT name FROM pragma_table_info('Data_{tableId:N}')";
            using var reader = command.ExecuteReader();
            var columns = new List<string>();
            while (reader.Read())
            {
                columns.Add(reader.GetString(0));
            }
            return columns.ToArray();
        }
    }
}
