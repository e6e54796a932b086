using System;
using System.ComponentModel.DataAnnotations;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos;

/// <summary>
/// Request body for a field on a table, linked by TableId. Size and Scale are nullable, so types
/// that do not use them can leave them empty. Scale is a byte, which limits it to 0 through 255.
/// Format, DefaultValue and the provider strings are optional but length-capped. IsPrimary and
/// IsIdentity are independent flags and are not cross-checked here.
/// </summary>
public class CreateOrUpdateFieldDto
{
    /// <summary>
    /// App字段编码
    /// </summary>
    [Required(ErrorMessage = "字段编码必填")]
    [MaxLength(50, ErrorMessage = "字段编码长度不超过50")]
    public string Code { get; set; }

    /// <summary>
    /// App字段名称
    /// </summary>
    [Required(ErrorMessage = "字段编码必填")]
    [MaxLength(100, ErrorMessage = "字段编码长度不超过100")]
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
    [MaxLength(200, ErrorMessage = "备注说明长度不超过200")]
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
    [MaxLength(100, ErrorMessage = "默认值长度不超过100")]
    public string? DefaultValue { get; set; }

    /// <summary>
    /// 字段类型
    /// </summary>
    public FieldType FieldType { get; set; }
    /// <summary>
    /// 默认格式
    /// </summary>
    [MaxLength(80, ErrorMessage = "默认格式长度不超过80")]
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
    [MaxLength(100, ErrorMessage = "业务关联Key长度不超过100")]
    public string? ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    [MaxLength(100, ErrorMessage = "业务关联名称长度不超过100")]
    public string? ProviderName { get; set; }

    /// <summary>
    /// 指标Id
    /// </summary>
    [Required(ErrorMessage = "指标Id必填")]
    public Guid? TableId { get; set; }
}
