using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.TableDtos;

/// <summary>
/// Request body for creating or updating a table definition. Code and Name are required and
/// length-capped by data annotations. Every table belongs to one package through PackageId.
/// ProviderKey and ProviderName carry no length limit here, unlike the field request.
/// </summary>
public class CreateOrUpdateTableDto
{
    /// <summary>
    /// 指标编码
    /// </summary>
    [Required(ErrorMessage = "指标编码必填")]
    [MaxLength(50, ErrorMessage = "指标编码长度不超过50")]
    public string Code { get; set; }

    /// <summary>
    /// 指标名称
    /// </summary>
    [Required(ErrorMessage = "指标名称必填")]
    [MaxLength(100, ErrorMessage = "指标名称长度不超过100")]
    public string Name { get; set; }

    /// <summary>
    /// 指标分类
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
    [MaxLength(200, ErrorMessage = "备注说明长度不超过200")]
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
    public string ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    public string ProviderName { get; set; }

    /// <summary>
    /// 应用编码Id
    /// </summary>
    [Required(ErrorMessage = "应用编码Id必填")]
    public Guid? PackageId { get; set; }
}
