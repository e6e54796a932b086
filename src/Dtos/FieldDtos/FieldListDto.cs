using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos
{
    /// <summary>
    /// Paged field query. GroupId is typed int here, while the other DTOs use Guid for it.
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
        public int? GroupId { get; set; }

        /// <summary>
        /// 过滤器
        /// </summary>
        public string Filter { get; set; }
    }
}
