/*
 * Adds no filters, so a list request carries only paging and sorting.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.TableGroupDtos
{
    public class TableGroupListDto : PagedAndSortedResultRequestDto
    {
    }
}
