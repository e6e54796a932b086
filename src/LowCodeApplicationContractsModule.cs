/*
 * ABP module for the contracts layer; DependsOn makes the shared domain, DDD application contracts
 * and authorization modules load first.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.LowCode
{
    [DependsOn(
         typeof(LowCodeDomainSharedModule),
         typeof(AbpDddApplicationContractsModule),
         typeof(AbpAuthorizationModule)
    )]
    public class LowCodeApplicationContractsModule : AbpModule
    {
    }
}
