using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Read model of a package with full audit data; it mirrors the create and update input without
    /// its Required checks.
    /// </summary>
    public class PackageDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 部署标志
        /// </summary>
        public int Flag { get; set; }
        /// <summary>
        /// Package category as a plain int, the same as in the create and update input.
        /// </summary>
        public int Category { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 用于对动态创建的数据表分组归属
        /// </summary>
        public Guid? GroupId { get; set; }
        /// <summary>
        /// 模块命名空间
        /// </summary>
        public string NameSpace { get; set; }

        /// <summary>
        /// 方案是否已经发布
        /// </summary>
        public bool Published { get; set; }
    }
}
