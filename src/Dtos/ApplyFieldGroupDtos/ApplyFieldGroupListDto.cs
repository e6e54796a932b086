using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;

/// <summary>
/// Paged query for field groups. A null ApplyTableId leaves the query unscoped by table.
/// </summary>
public class ApplyFieldGroupListDto : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// Application指标Id
    /// </summary>
    public Guid? ApplyTableId { get; set; }

    /// <summary>
    /// 状态， 预留字段
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 关键词
    /// </summary>
    public string? KeyWord { get; set; }
}
