using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Input for both creating and updating a package; Name and NameSpace are required, and the
    /// inherited Id tells create from update.
    /// </summary>
    public class CreateOrUpdatePackageDto : EntityDto<Guid>
    {
        /// <summary>
        /// 名称
        /// </summary>
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// 部署标志
        /// </summary>
        public int Flag { get; set; }
        /// <summary>
        /// 数据包类型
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
        /// 用于对动态创建的字段分组归属
        /// </summary>
        public Guid? GroupId { get; set; }
        /// <summary>
        /// 模块命名空间
        /// </summary>
        [Required]
        public string NameSpace { get; set; }

        /// <summary>
        /// 方案是否已经发布
        /// </summary>
        public bool Published { get; set; }
    }

}
