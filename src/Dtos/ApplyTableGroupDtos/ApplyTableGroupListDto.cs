using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

/// <summary>
/// Paged query for table groups. A null ApplyId leaves the query unscoped by configuration. KeyWord
/// is an optional filter.
/// </summary>
public class ApplyTableGroupListDto : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// Application配置Id
    /// </summary>
    public Guid? ApplyId { get; set; }

    /// <summary>
    /// 状态， 预留字段
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 关键词
    /// </summary>
    public string? KeyWord { get; set; }
}
