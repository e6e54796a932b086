/*
 * Read-only design queries plus saving and publishing; publishing accepts either new design data
 * or an existing design's ID.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.DesignDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface IDesignAppService : IReadOnlyAppService<DesignDto, Guid, DesignListDto>
    {
        Task<DesignDto> SaveAsync(CreateDesignDto input);

        Task<DesignDto> PublishAsync(CreateDesignDto input);

        Task<DesignDto> PublishAsync(Guid id);
    }
}
