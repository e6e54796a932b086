using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.PackageDtos;

/// <summary>
/// Request body for a package. Name is required and capped at 100 characters. NameSpace is optional
/// but capped at 20. PackageGroupId places the package inside one package group.
/// </summary>
public class CreateOrUpdatePackageDto
{
    /// <summary>
    /// 应用分类名称
    /// </summary>
    [Required(ErrorMessage = "应用分类名称必填")]
    [MaxLength(100, ErrorMessage = "应用分类名称长度不超过100")]
    public string Name { get; set; }

    /// <summary>
    /// 分类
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
    /// 命名空间
    /// </summary>
    [MaxLength(20, ErrorMessage = "命名空间长度不超过20")]
    public string? NameSpace { get; set; }

    /// <summary>
    /// 发布标识
    /// </summary>
    public bool Published { get; set; }

    /// <summary>
    /// 应用分类分组编号
    /// </summary>
    [Required(ErrorMessage = "应用分组编号必填")]
    public Guid? PackageGroupId { get; set; }
}
