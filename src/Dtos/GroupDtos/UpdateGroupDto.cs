using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.Dtos.GroupDtos
{
    /// <summary>
    /// The editable group fields. None of them carries a validation attribute.
    /// </summary>
    public class UpdateGroupDto
    {
        /// <summary>
        /// 名称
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
        /// 数据权限
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
