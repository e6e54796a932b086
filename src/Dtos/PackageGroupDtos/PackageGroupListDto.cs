/*
 * Paged, sorted query for package groups, with a reserved status value and an optional keyword.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.PackageGroupDtos;

public class PackageGroupListDto : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// 状态（预留）
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 关键词
    /// </summary>
    public string? KeyWord { get; set; }
}
