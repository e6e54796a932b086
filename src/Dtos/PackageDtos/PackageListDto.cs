using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.PackageDtos
{
    /// <summary>
    /// Paged package query, narrowed by group, by Flag and by a text Filter.
    /// </summary>
    public class PackageListDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 所属分组ID
        /// </summary>
        public Guid? GroupId { get; set; }
        
        /// <summary>
        /// 细类
        /// </summary>
        public int? Flag { get; set; }

        /// <summary>
        /// 过滤器
        /// </summary>
        public string Filter { get; set; }
    }
}
