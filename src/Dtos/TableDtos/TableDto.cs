using System;
using System.Collections.Generic;
using System.ComponentModel;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.FieldDtos;
using IxvoLio.Abp.LowCode.Dtos.GroupDtos;

namespace IxvoLio.Abp.LowCode.Dtos.TableDtos
{
    /// <summary>
    /// A table definition with its fields, its group and its data rules.
    /// </summary>
    [Description("指标")]
    public class TableDto: FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// 名称
        /// </summary>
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
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Published { get; set; }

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
        public Guid? GroupId { get; set; }
        
        /// <summary>
        /// The group object loaded for GroupId; it may be null.
        /// </summary>
        public GroupDto Group { get; set; }

        /// <summary>
        /// 应用分类ID
        /// </summary>
        public Guid PackageId { get; set; }

        /// <summary>
        /// 字段列表
        /// </summary>
        public List<FieldDto> Fields { get; set; }
        
        /// <summary>
        /// 数据权限
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
