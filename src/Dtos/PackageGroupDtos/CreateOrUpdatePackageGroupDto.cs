using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.PackageGroupDtos;

/// <summary>
/// Request body for a package group. ParentId left null makes a top-level group; setting it nests
/// the group under another group. Tips and Remark may be null but are capped at 100 and 200
/// characters.
/// </summary>
public class CreateOrUpdatePackageGroupDto
{
    /// <summary>
    /// 应用分类分组名称
    /// </summary>
    [Required(ErrorMessage = "应用分类分组名称必填")]
    [MaxLength(100, ErrorMessage = "应用分类分组名称长度不超过100")]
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
    /// 提示
    /// </summary>
    [MaxLength(100, ErrorMessage = "提示长度不超过100")]
    public string? Tips { get; set; }

    /// <summary>
    /// 备注说明
    /// </summary>
    [MaxLength(200, ErrorMessage = "备注说明不超过200")]
    public string? Remark { get; set; }

    /// <summary>
    /// 父级Id
    /// </summary>
    public Guid? ParentId { get; set; }
}
