/*
 * Service contract for field groups, giving ABP CRUD over the field-group DTOs.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;

namespace IxvoLio.Abp.LowCode;

/// <summary>
/// ApplyFieldGroupAsync returns one group by Id, and its ApplyFields list holds that group's field
/// configurations.
/// </summary>
public interface IApplyFieldGroupAppService : ICrudAppService<ApplyFieldGroupDto, Guid, ApplyFieldGroupListDto, CreateOrUpdateApplyFieldGroupDto>
{
    /// <summary>
    /// 获取字段组配置
    /// </summary>
    /// <param name="applyFieldGroupId"></param>
    /// <returns></returns>
    Task<ApplyFieldGroupDto> ApplyFieldGroupAsync(Guid applyFieldGroupId);
}
