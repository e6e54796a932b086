/*
 * Paged, sorted query for field configurations, with no extra filters.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

public class ApplyFieldListDto : PagedAndSortedResultRequestDto
{
}
