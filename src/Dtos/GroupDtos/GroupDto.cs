using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.GroupDtos
{
    /// <summary>
    /// A group node; ParentId links the nodes into a tree.
    /// </summary>
    public class GroupDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 分组编码
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// 大类
        /// </summary>
        public int Category { get; set; }
        
        /// <summary>
        /// group类型
        /// </summary>
        public GroupType GroupType { get; set; }
        
        /// <summary>
        /// 分组名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public string Tips { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public Guid? ParentId { get; set; }
        
        /// <summary>
        /// 数据权限
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
