using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;

/// <summary>
/// Field group under a configured table, optionally nested by ParentId. ApplyFields lists its
/// configured fields.
/// </summary>
public class ApplyFieldGroupDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 状态， 预留字段
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 展示提示文字
    /// </summary>
    public string? Tips { get; set; }

    /// <summary>
    /// 备注说明
    /// </summary>
    public string? Remark { get; set; }

    /// <summary>
    /// 父级分组Id
    /// </summary>
    public Guid? ParentId { get; set; }

    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }

    /// <summary>
    /// Application指标Id
    /// </summary>
    public Guid ApplyTableId { get; set; }

    /// <summary>
    /// Application字段信息列表
    /// </summary>
    public List<ApplyFieldDto> ApplyFields { get; set; }
}
