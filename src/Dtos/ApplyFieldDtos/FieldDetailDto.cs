using System;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

/// <summary>
/// Field definition merged with its configuration entry. The inherited Id is the field's id,
/// ApplyFieldId is the configuration row's id, and TableId is the owning table.
/// </summary>
public class FieldDetailDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// App字段编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// App字段名称
    /// </summary>
    public string Name { get; set; }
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
    /// 审批规范大小
    /// </summary>
    public int? Size { get; set; }

    /// <summary>
    /// 审批规范长度
    /// </summary>
    public byte? Scale { get; set; }

    /// <summary>
    /// 默认值
    /// </summary>
    public string? DefaultValue { get; set; }

    /// <summary>
    /// 字段类型
    /// </summary>
    public FieldType FieldType { get; set; }

    /// <summary>
    /// 默认格式
    /// </summary>
    public string? Format { get; set; }

    /// <summary>
    /// 是否系统字段
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 是否主键
    /// </summary>
    public bool IsPrimary { get; set; }

    /// <summary>
    /// 是否自增
    /// </summary>
    public bool IsIdentity { get; set; }

    /// <summary>
    /// 业务关联Key
    /// </summary>
    public string? ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    public string? ProviderName { get; set; }

    /// <summary>
    /// Application字段ID
    /// </summary>
    public Guid ApplyFieldId { get; set; }

    /// <summary>
    /// 指标Id
    /// </summary>
    public Guid TableId { get; set; }
}
