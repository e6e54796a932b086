/*
 * Paged, sorted list query narrowed by one business key.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyDtos;

public class ApplyListDto : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// 业务关联Key
    /// </summary>
    public string ProviderKey { get; set; }
}
