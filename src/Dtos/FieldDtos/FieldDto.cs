using System;
using System.Collections.Generic;
using System.ComponentModel;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.GroupDtos;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos
{
    /// <summary>
    /// A column definition. FieldType is stored as an int, but its values come from the FieldType
    /// enum.
    /// </summary>
    [Description("字段")]
    public class FieldDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 是否是虚拟字段
        /// </summary>
        public bool Virtually { get; set; }

        /// <summary>
        /// 字段编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 字段名称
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
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Published { get; set; }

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
        /// <see cref="Enums.FieldType"/>
        /// </summary>
        public int FieldType { get; set; }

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
        /// The group object loaded for GroupId; it may be null.
        /// </summary>
        public GroupDto Group { get; set; }

        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }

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
