/*
 * Table list request relying only on inherited paging and sorting values.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class TableListDto: PagedAndSortedResultRequestDto
    {
        
    }
}
