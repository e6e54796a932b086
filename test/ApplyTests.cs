/*
 * Tests the apply configuration services resolved from LowCodeTestBase. The first test creates
 * three configurations and reads them back by one provider key and by a list of keys. The second
 * builds a package, a table and a field, and a configuration whose table group and table are
 * written straight to the database. It then adds field groups and a field, and checks the tree,
 * the table groups per provider and the joined field details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.ApplyDtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;
using IxvoLio.Abp.LowCode.Entities;
using IxvoLio.Abp.LowCode.Enums;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    using IxvoLio.Abp.LowCode.Dtos.FieldDtos;
    using IxvoLio.Abp.LowCode.Dtos.PackageDtos;
    using IxvoLio.Abp.LowCode.Dtos.TableDtos;

    public class ApplyTests : LowCodeTestBase
    {
        /// <summary>
        /// One required rule whose Message names its level, so that each assertion can tell whose
        /// rules came back.
        /// </summary>
        private static List<VerifyRule> Rules(string message) => new() { new VerifyRule { Type = "required", Message = message } };

        [Fact]
        public async Task Configurations_are_listed_by_provider_key()
        {
            var applies = Get<IApplyAppService>();
            var leave = await applies.CreateAsync(new CreateOrUpdateApplyDto { ProviderKey = "leave", ProviderName = "Leave" });
            await applies.CreateAsync(new CreateOrUpdateApplyDto { ProviderKey = "travel" });
            await applies.CreateAsync(new CreateOrUpdateApplyDto { ProviderKey = "other" });

            Assert.Equal(leave.Id, Assert.Single((await applies.GetListAsync(new ApplyListDto { ProviderKey = "leave" })).Items).Id);
            // "other" is left out; the order of ApplyListAsync's result is not asserted, hence the
            // sort.
            Assert.Equal(new[] { "leave", "travel" }, (await applies.ApplyListAsync(new[] { "leave", "travel" })).Select(a => a.ProviderKey).OrderBy(k => k));
            Assert.Equal("Holiday", (await applies.UpdateAsync(leave.Id, new CreateOrUpdateApplyDto { ProviderKey = "leave", ProviderName = "Holiday" })).ProviderName);
        }

        [Fact]
        public async Task A_configuration_is_read_with_its_whole_tree_and_its_fields_in_detail()
        {
            var package = await Get<IPackageAppService>().CreateAsync(new CreatePackageDto { Name = "HR", NameSpace = "hr" });
            var table = await Get<ITableAppService>().CreateAsync(new CreateTableDto { Code = "leave", Name = "Leave", PackageId = package.Id });
            var days = await Get<IFieldAppService>().CreateAsync(new CreateFieldDto { TableId = table.Id, Code = "days", Name = "Days", FieldType = (int)FieldType.Int });
            var apply = await Get<IApplyAppService>().CreateAsync(new CreateOrUpdateApplyDto { ProviderKey = "leave" });
            // No service of this version writes table groups and tables: the test stores them.
            var tableGroup = new ApplyTableGroup { Name = "Request", ApplyId = apply.Id, Rules = Rules("group") };
            // Points at tableGroup.Id as it stands before saving; both rows are then stored by one
            // SaveChangesAsync.
            var applyTable = new ApplyTable { TableId = table.Id, ApplyTableGroupId = tableGroup.Id, Rules = Rules("table") };
            var db = Get<LowCodeDbContext>();
            db.AddRange(tableGroup, applyTable);
            await db.SaveChangesAsync();

            var fieldGroups = Get<IApplyFieldGroupAppService>();
            var fieldGroup = await fieldGroups.CreateAsync(new CreateOrUpdateApplyFieldGroupDto { Name = "Dates", ApplyTableId = applyTable.Id, Rules = Rules("fields") });
            await fieldGroups.CreateAsync(new CreateOrUpdateApplyFieldGroupDto { Name = "Notes", ApplyTableId = applyTable.Id });
            var applyField = await Get<IApplyFieldAppService>().CreateAsync(new CreateOrUpdateApplyFieldDto
            {
                FieldId = days.Id, ApplyFieldGroupId = fieldGroup.Id, Rules = Rules("days")
            });

            // One read of the whole tree: table groups, tables, field groups and fields, with the
            // rules at each level.
            var tree = await Get<IApplyAppService>().ApplyAsync(apply.Id);
            var treeTable = Assert.Single(Assert.Single(tree.ApplyTableGroups).ApplyTables);
            Assert.Equal("table", Assert.Single(treeTable.Rules).Message);
            // Compared as a sequence, so Dates must come before Notes.
            Assert.Equal(new[] { "Dates", "Notes" }, treeTable.ApplyFieldGroups.Select(g => g.Name));
            Assert.Equal("days", Assert.Single(treeTable.ApplyFieldGroups[0].ApplyFields).Rules.Single().Message);
            // Looked up by provider key; travel has no configuration, so its list is empty.
            Assert.Equal("group", Assert.Single(await Get<IApplyAppService>().AppTableGroupListAsync("leave")).Rules.Single().Message);
            Assert.Empty(await Get<IApplyAppService>().AppTableGroupListAsync("travel"));

            // KeyWord "Dat" matches Dates and not Notes.
            Assert.Equal(fieldGroup.Id, Assert.Single((await fieldGroups.GetListAsync(new ApplyFieldGroupListDto { ApplyTableId = applyTable.Id, KeyWord = "Dat" })).Items).Id);
            Assert.Equal(applyField.Id, Assert.Single((await fieldGroups.ApplyFieldGroupAsync(fieldGroup.Id)).ApplyFields).Id);

            var detail = Assert.Single(await Get<IApplyFieldAppService>().FieldListAsync(fieldGroup.Id));
            // Id is the field's and ApplyFieldId the apply field's, so each detail carries both
            // the apply field and its field definition.
            Assert.Equal((days.Id, applyField.Id, table.Id, "days", FieldType.Int), (detail.Id, detail.ApplyFieldId, detail.TableId, detail.Code, detail.FieldType));
        }
    }
}
