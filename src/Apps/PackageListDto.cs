/*
 * Package list query; paging and sorting come only from the base class.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Apps
{
    public class PackageListDto: PagedAndSortedResultRequestDto
    {
    }
}
