/*
 * Paging and sorting request for designs, with no extra filter properties.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.DesignDtos
{
    public class DesignListDto: PagedAndSortedResultRequestDto
    {
    }
}
