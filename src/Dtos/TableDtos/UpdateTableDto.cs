using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.TableDtos
{
    /// <summary>
    /// The editable table settings. Name is required and holds at most 100 characters.
    /// </summary>
    public class UpdateTableDto
    {
        [MaxLength(100, ErrorMessage = "指标名称长度不超过100")]
        [Required(ErrorMessage = "指标名称必填")]
        public string Name { get; set; }

        /// <summary>
        /// 大类
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// Unlike the package DTOs, this one sets no length limit on Remark.
        /// </summary>
        public string Remark { get; set; }
        
        /// <summary>
        /// 是否单记录
        /// </summary>
        public bool Single { get; set; }

        /// <summary>
        /// 是否是系统内置数据，内置数据不允许客户修改和删除
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 数据来源关联表Key
        /// </summary>
        public string ProviderKey { get; set; }

        /// <summary>
        /// 数据来源关联表Name
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// 所属分组ID
        /// </summary>
        public System.Guid? GroupId { get; set; }
        
        /// <summary>
        /// 数据权限
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
