using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

/// <summary>
/// A table placed inside a configuration table group. TableId points to the table definition, and
/// ApplyTableGroupId points to the owning group. ApplyFieldGroups holds the nested field layout.
/// </summary>
public class ApplyTableDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 指标ID
    /// </summary>
    public Guid TableId { get; set; }

    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }

    /// <summary>
    /// Application指标组配置Id
    /// </summary>
    public Guid ApplyTableGroupId { get; set; }

    /// <summary>
    /// 指标组配置信息
    /// </summary>
    public List<ApplyFieldGroupDto> ApplyFieldGroups { get; set; }
}
