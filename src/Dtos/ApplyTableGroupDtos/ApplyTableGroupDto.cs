using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

/// <summary>
/// Table group within one configuration, identified by ApplyId. ParentId allows nesting of groups.
/// Rules holds the group's validation rules, and ApplyTables holds the tables configured under it.
/// </summary>
public class ApplyTableGroupDto : FullAuditedEntityDto<Guid>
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
    /// Application配置Id
    /// </summary>
    public Guid ApplyId { get; set; }

    /// <summary>
    /// Application指标配置信息
    /// </summary>
    public List<ApplyTableDto> ApplyTables { get; set; }
}
