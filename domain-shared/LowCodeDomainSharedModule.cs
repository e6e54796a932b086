using Volo.Abp.Modularity;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Shared domain layer: the enums, rule types and localization resource that the contracts use.
    /// </summary>
    public class LowCodeDomainSharedModule : AbpModule
    {
    }
}
