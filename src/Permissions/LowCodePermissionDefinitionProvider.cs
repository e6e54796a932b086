/*
 * Registers the LowCode permission group with ABP. It adds one parent permission each for
 * packages, tables and fields, and gives each parent create, edit and delete children. Every
 * permission is enabled for both host and tenant sides, and display names come from
 * LowCodeResource through L. The names here are literal strings and must stay equal to the
 * constants in LowCodePermissions.
 */
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using IxvoLio.Abp.LowCode.Localization;

namespace IxvoLio.Abp.LowCode.Permissions
{
    public class LowCodePermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            // GroupName comes from the constant, unlike the permission names below.
            var group = context.AddGroup(LowCodePermissions.GroupName, L("Permission:LowCode"));

            var package= group.AddPermission("LowCode.Package", L("Permission:LowCode.Package"),MultiTenancySides.Both);
            package.AddChild("LowCode.Package.Create", L("Permission:LowCode.Package.Create"), MultiTenancySides.Both);
            package.AddChild("LowCode.Package.Edit", L("Permission:LowCode.Package.Edit"), MultiTenancySides.Both);
            package.AddChild("LowCode.Package.Delete", L("Permission:LowCode.Package.Delete"), MultiTenancySides.Both);

            // Each AddChild nests the permission under its parent in the definition tree.
            var table = group.AddPermission("LowCode.Table", L("Permission:LowCode.Table"),MultiTenancySides.Both);
            table.AddChild("LowCode.Table.Create", L("Permission:LowCode.Table.Create"), MultiTenancySides.Both);
            table.AddChild("LowCode.Table.Edit", L("Permission:LowCode.Table.Edit"), MultiTenancySides.Both);
            table.AddChild("LowCode.Table.Delete", L("Permission:LowCode.Table.Delete"), MultiTenancySides.Both);

            var field = group.AddPermission("LowCode.Field", L("Permission:LowCode.Field"),MultiTenancySides.Both);
            field.AddChild("LowCode.Field.Create", L("Permission:LowCode.Field.Create"), MultiTenancySides.Both);
            field.AddChild("LowCode.Field.Edit", L("Permission:LowCode.Field.Edit"), MultiTenancySides.Both);
            field.AddChild("LowCode.Field.Delete", L("Permission:LowCode.Field.Delete"), MultiTenancySides.Both);
        }

        /// <summary>
        /// Wraps a key as a LocalizableString bound to LowCodeResource; the text is resolved only
        /// when the name is displayed.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<LowCodeResource>(name);
        }
    }
}
