/*
 * Paged, sorted query for table configurations, adding no filters of its own.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

public class ApplyTableListDto : PagedAndSortedResultRequestDto
{

}
