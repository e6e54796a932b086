using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Input for both creating and updating a table; Code, Name and PackageId are required.
    /// ParentId may be null when there is no parent entity.
    /// </summary>
    public class CreateOrUpdateTableDto : EntityDto<Guid>
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Required]
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        public int Category { get; set; }
        /// <summary>
        /// 部署标志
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
        /// 用于对动态创建的实体、关系分组归属
        /// </summary>
        public Guid? GroupId { get; set; }
        /// <summary>
        /// 方案是否已经发布
        /// </summary>
        public bool Published { get; set; }
        /// <summary>
        /// 数据包Id，用于动态创建对象
        /// </summary>
        [Required]
        public Guid PackageId { get; set; }

        /// <summary>
        /// 多对一关系，关联父方实体的ID，用于动态创建对象
        /// </summary>
        public Guid? ParentId { get; set; }
    }

}
