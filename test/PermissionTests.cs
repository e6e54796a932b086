/*
 * Starts only the contracts module and checks the permissions it defines: one group with three
 * permissions, each with Create, Edit and Delete children, and every constant available to both
 * host and tenants.
 */
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Permissions;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.MultiTenancy;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests
{
    public class PermissionTests
    {
        [Fact]
        public async Task Contracts_module_defines_every_permission_for_host_and_tenants()
        {
            using var application = await AbpApplicationFactory.CreateAsync<LowCodeApplicationContractsModule>(options =>
                options.Services.ReplaceConfiguration(LowCodeTestBase.Configuration(null)));
            await application.InitializeAsync();
            var manager = application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();

            var group = Assert.Single(manager.Groups);
            Assert.Equal(LowCodePermissions.GroupName, group.Name);
            Assert.Equal(new[] { "LowCode.Package", "LowCode.Table", "LowCode.Field" }, group.Permissions.Select(p => p.Name));
            foreach (var permission in group.Permissions)
            {
                // Children are named after their parent with a suffix, in this order, for example
                // LowCode.Package.Create.
                Assert.Equal(new[] { ".Create", ".Edit", ".Delete" }.Select(s => permission.Name + s),
                    permission.Children.Select(c => c.Name));
            }
            var constants = LowCodePermissions.GetAll();
            // 13 = the group name + 3 permissions + 9 children.
            Assert.Equal(13, constants.Length);
            // GetOrNull returns null for an undefined name, so any constant without a definition
            // fails the comparison.
            Assert.All(constants.Where(c => c != LowCodePermissions.GroupName), name =>
                Assert.Equal(MultiTenancySides.Both, manager.GetOrNull(name)?.MultiTenancySide));
        }
    }
}
