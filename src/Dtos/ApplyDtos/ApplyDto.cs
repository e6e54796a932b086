/*
 * Carries one configuration record to callers, with ABP audit fields and its nested table groups.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyDtos;

/// <summary>
/// ProviderKey ties the record to a business key, and ApplyTableGroups holds the next level down.
/// </summary>
public class ApplyDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 业务关联Key
    /// </summary>
    public string ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    public string? ProviderName { get; set; }

    /// <summary>
    /// Application指标组配置
    /// </summary>
    public List<ApplyTableGroupDto> ApplyTableGroups { get; set; }
}
