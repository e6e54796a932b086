using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.PackageDtos;

namespace IxvoLio.Abp.LowCode.Dtos.PackageGroupDtos;

/// <summary>
/// Package group as returned with its audit columns. Packages holds the group's child packages and
/// may be null or empty when none are loaded or none exist.
/// </summary>
public class PackageGroupDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 应用分类分组名称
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
    /// 提示
    /// </summary>
    public string? Tips { get; set; }

    /// <summary>
    /// 备注说明
    /// </summary>
    public string? Remark { get; set; }

    /// <summary>
    /// 父级Id
    /// </summary>
    public Guid? ParentId { get; set; }

    /// <summary>
    /// 应用分类
    /// </summary>
    public List<PackageDto> Packages { get; set; }
}
