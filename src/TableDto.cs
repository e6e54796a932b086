using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Read model of a table. Single and IsSystem appear only here, not in the create and update
    /// input, so clients cannot set them through it. Package and Fields are nested objects and may
    /// be null when they are not loaded.
    /// </summary>
    public class TableDto : FullAuditedEntityDto<Guid>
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
        /// 部署标志
        /// </summary>
        public int Flag { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        public int Category { get; set; }
        /// <summary>
        /// 是否单一实体
        /// </summary>
        public bool Single { get; set; }
        /// <summary>
        /// 是否系统预设的内置实体
        /// </summary>
        public bool IsSystem { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 用于对动态创建的实体、关系分组归属
        /// </summary>
        public Guid? GroupId { get; set; }
        /// <summary>
        /// 方案是否已经发布
        /// </summary>
        public bool Published { get; set; }
        /// <summary>
        /// 数据包Id
        /// </summary>
        public Guid PackageId { get; set; }
        /// <summary>
        /// 父Id，用于保存关系表的基础实体
        /// </summary>
        public Guid? ParentId { get; set; }
        /// <summary>
        /// 所属数据包
        /// </summary>
        public PackageDto Package { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public List<FieldDto> Fields { get; set; }
    }

}
