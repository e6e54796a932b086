using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

/// <summary>
/// Request body for a table group. Name is length-capped but not marked required. ApplyId ties the
/// group to a configuration. Rules may be null or empty when the group has no validation.
/// </summary>
public class CreateOrUpdateApplyTableGroupDto
{
    /// <summary>
    /// 名称
    /// </summary>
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
    /// Application配置Id
    /// </summary>
    [Required(ErrorMessage = "Application配置Id必填")]
    public Guid? ApplyId { get; set; }
}
