using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos
{
    /// <summary>
    /// The editable field settings. Name is required and holds at most 100 characters.
    /// </summary>
    public class UpdateFieldDto
    {
        /// <summary>
        /// 是否是虚拟字段
        /// </summary>
        public bool Virtually { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        [MaxLength(100, ErrorMessage = "字段名称长度不超过100")]
        [Required(ErrorMessage = "字段名称必填")]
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
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 最大长度
        /// </summary>
        public int? Size { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public byte? Scale { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 是否唯一
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// 是否索引
        /// </summary>
        public bool IsIndex { get; set; }

        /// <summary>
        /// 枚举格式：<see cref="Enums.EnumFormat"/>，日期格式：详见参考文档
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 是否是系统内置数据，内置数据不允许客户修改和删除
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 是否是主键
        /// </summary>
        public bool IsPrimary { get; set; }

        /// <summary>
        /// 数据库自增
        /// </summary>
        public bool IsIdentity { get; set; }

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
        public Guid? GroupId { get; set; }

        /// <summary>
        /// 下拉选项数据(数组形式JSON)
        /// </summary>
        public string Options { get; set; }
        
        /// <summary>
        /// 数据权限
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
