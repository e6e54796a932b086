using System;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.GroupDtos
{
    /// <summary>
    /// Paged group query. Every criterion is nullable, and a null criterion does not narrow the
    /// query.
    /// </summary>
    public class GroupListDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 细类
        /// </summary>
        public int? Flag { get; set; }
        
        /// <summary>
        /// 过滤器
        /// </summary>
        public string Filter { get; set; }
        
        /// <summary>
        /// group类型
        /// </summary>
        public GroupType? GroupType { get; set; }
        
        /// <summary>
        /// 大类
        /// </summary>
        public int? Category { get; set; }
        
        /// <summary>
        /// 父节点ID
        /// </summary>
        public Guid? ParentId { get; set; }
    }
}
