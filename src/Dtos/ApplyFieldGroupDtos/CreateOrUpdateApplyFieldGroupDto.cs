using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;

/// <summary>
/// Request body for a field group. Name is required and capped at 100 characters. ApplyTableId ties
/// the group to a configured table.
/// </summary>
public class CreateOrUpdateApplyFieldGroupDto
{
    /// <summary>
    /// 名称
    /// </summary>
    [Required(ErrorMessage = "名称必填")]
    [MaxLength(100, ErrorMessage = "名称不超过100")]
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
    [MaxLength(100, ErrorMessage = "提示不超过100")]
    public string? Tips { get; set; }

    /// <summary>
    /// 备注说明
    /// </summary>
    [MaxLength(200, ErrorMessage = "备注说明不超过200")]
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
    [Required(ErrorMessage = "Application指标Id必填")]
    public Guid? ApplyTableId { get; set; }
}
