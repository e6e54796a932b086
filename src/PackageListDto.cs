/*
 * Adds a Flag and a keyword to paging and sorting. Flag is a non-nullable int, so an omitted value
 * arrives as 0, while KeyWord can be null.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    public class PackageListDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 部署标志
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 查询关键词
        /// </summary>
        public string KeyWord { get; set; }
    }
}
