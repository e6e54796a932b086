using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.ApplyDtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

namespace IxvoLio.Abp.LowCode;

/// <summary>
/// CRUD for configurations, plus lookups that accept several provider keys at once or a single
/// provider key.
/// </summary>
public interface IApplyAppService : ICrudAppService<ApplyDto, Guid, ApplyListDto, CreateOrUpdateApplyDto>
{
    /// <summary>
    /// 获取配置列表
    /// </summary>
    /// <param name="providerKeys"></param>
    /// <returns></returns>
    Task<List<ApplyDto>> ApplyListAsync(IEnumerable<string> providerKeys);

    /// <summary>
    /// 获取配置详情
    /// </summary>
    /// <param name="applyId">配置Id</param>
    /// <returns></returns>
    Task<ApplyDto> ApplyAsync(Guid applyId);

    /// <summary>
    /// 通过配置关键键获取指标组列表数据
    /// </summary>
    /// <param name="providerKey"></param>
    /// <returns></returns>
    Task<List<ApplyTableGroupDto>> AppTableGroupListAsync(string providerKey);
}
