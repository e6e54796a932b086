/*
 * Field list request carrying only the inherited skip, take and sorting values.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FieldListDto: PagedAndSortedResultRequestDto
    {
    }
}
