// Stand-in for the unserved package Volo.Abp.Authorization: permission definitions, and a module that runs
// every registered definition provider at start and keeps the resulting tree to be read back by name.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().Define();
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public class PermissionDefinition
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public MultiTenancySides MultiTenancySide { get; }

        public List<PermissionDefinition> Children { get; } = new();

        public PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            Name = name;
            DisplayName = displayName;
            MultiTenancySide = multiTenancySide;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            var child = new PermissionDefinition(name, displayName, multiTenancySide);
            Children.Add(child);
            return child;
        }
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            var permission = new PermissionDefinition(name, displayName, multiTenancySide);
            Permissions.Add(permission);
            return permission;
        }
    }

    /// <summary>
    /// Holds the groups that the registered providers define.
    /// </summary>
    public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
    {
        private readonly IEnumerable<IPermissionDefinitionProvider> _providers;

        public List<PermissionGroupDefinition> Groups { get; } = new();

        public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
        {
            _providers = providers;
        }

        public void Define()
        {
            Groups.Clear();
            foreach (var provider in _providers)
            {
                provider.Define(this);
            }
        }

        /// <summary>
        /// ABP throws when a group of that name is already defined; this stub simply adds a second
        /// group.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(group);
            return group;
        }

        /// <summary>
        /// Searches depth-first and returns the first match; ABP rejects duplicate permission names
        /// when it builds its definitions, so there only one can exist.
        /// </summary>
        public PermissionDefinition GetOrNull(string name)
        {
            return Flatten(Groups.SelectMany(g => g.Permissions)).FirstOrDefault(p => p.Name == name);
        }

        private static IEnumerable<PermissionDefinition> Flatten(IEnumerable<PermissionDefinition> permissions)
        {
            return permissions.SelectMany(p => Flatten(p.Children).Prepend(p));
        }
    }
}
