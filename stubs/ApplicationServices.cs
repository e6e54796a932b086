// Stand-in for the unserved package Volo.Abp.Ddd.Application.Contracts (namespaces Volo.Abp.Application
// and Volo.Abp.Application.Services).
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService
    {
    }

    public interface IReadOnlyAppService<TEntityDto, in TKey, in TGetListInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
        : IReadOnlyAppService<TEntityDto, TKey, TGetListInput>
    {
        Task<TEntityDto> CreateAsync(TCreateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input);

        Task DeleteAsync(TKey id);
    }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput>
        : ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateInput, TCreateInput>
    {
    }
}

namespace Volo.Abp.Application
{
    /// <summary>
    /// Empty here, whereas ABP's module depends on other ABP modules.
    /// </summary>
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}
