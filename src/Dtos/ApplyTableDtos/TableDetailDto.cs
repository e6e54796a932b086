using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

/// <summary>
/// Table definition merged with its configuration entry. The inherited Id is the table's id,
/// ApplyTableId is the configuration row's id, and Category is 1 or 2 as documented.
/// </summary>
public class TableDetailDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 指标编码码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 分类, 1： 审批指标、 2：编辑指标
    /// </summary>
    public int Category { get; set; }

    /// <summary>
    /// 状态（预留）
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 排序
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 备注说明
    /// </summary>
    public string? Remark { get; set; }

    /// <summary>
    /// 发布标识
    /// </summary>
    public bool Published { get; set; }

    /// <summary>
    /// 是否单条数据
    /// </summary>
    public bool Single { get; set; }

    /// <summary>
    /// 系统类型
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 业务关联Key
    /// </summary>
    public string? ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    public string? ProviderName { get; set; }

    /// <summary>
    /// Id of the configuration entry, kept distinct from the table's own Id.
    /// </summary>
    public Guid ApplyTableId { get; set; }
    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }

    /// <summary>
    /// Table group that owns this configuration entry.
    /// </summary>
    public Guid ApplyTableGroupId { get; set; }
}
