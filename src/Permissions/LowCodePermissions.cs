/*
 * Constant names for the permissions registered by LowCodePermissionDefinitionProvider, grouped
 * into package, table and field. Each Default is the parent, and the rest are its children.
 */
using Volo.Abp.Reflection;

namespace IxvoLio.Abp.LowCode.Permissions
{
    public class LowCodePermissions
    {
        public const string GroupName = "LowCode";

        public static class Field
        {
            public const string Default = "LowCode.Field";
            public const string Create = "LowCode.Field.Create";
            public const string Edit = "LowCode.Field.Edit";
            public const string Delete = "LowCode.Field.Delete";
        }

        public static class Package
        {
            public const string Default = "LowCode.Package";
            public const string Create = "LowCode.Package.Create";
            public const string Edit = "LowCode.Package.Edit";
            public const string Delete = "LowCode.Package.Delete";
        }

        public static class Table
        {
            public const string Default = "LowCode.Table";
            public const string Create = "LowCode.Table.Create";
            public const string Edit = "LowCode.Table.Edit";
            public const string Delete = "LowCode.Table.Delete";
        }

        /// <summary>
        /// Collects public constants from this class and its nested classes. The result therefore
        /// holds GroupName plus twelve permission names, 13 strings, and picks up any constant
        /// added later.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(LowCodePermissions));
        }
    }
}
