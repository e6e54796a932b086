using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos
{
    /// <summary>
    /// Paged field query.
    /// </summary>
    public class FieldListDto: PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid? TableId { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int? Flag { get; set; }

        /// <summary>
        /// 所属分组ID
        /// </summary>
        public Guid? GroupId { get; set; }

        /// <summary>
        /// 过滤器
        /// </summary>
        public string Filter { get; set; }
    }
}
