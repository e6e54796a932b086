using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.GroupDtos
{
    /// <summary>
    /// Code, ParentId, GroupType and Category are set only at creation; updates cannot change them.
    /// </summary>
    public class CreateGroupDto : UpdateGroupDto
    {
        /// <summary>
        /// 分组编码
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// 父节点ID
        /// </summary>
        public Guid? ParentId { get; set; }
        
        /// <summary>
        /// group类型
        /// </summary>
        public GroupType GroupType { get; set; }
        
        /// <summary>
        /// 大类
        /// </summary>
        public int Category { get; set; }
    }
}
