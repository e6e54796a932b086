using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.PackageDtos
{
    /// <summary>
    /// The editable package fields. Name is required and capped at 100 characters, Remark at 200.
    /// </summary>
    public class UpdatePackageDto
    {
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(100, ErrorMessage = "应用分类名称长度不超过100")]
        [Required(ErrorMessage = "应用分类名称必填")]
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
        [MaxLength(200, ErrorMessage = "备注说明长度不超过200")]
        public string Remark { get; set; }

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Published { get; set; }
        
        /// <summary>
        /// 所属分组ID
        /// </summary>
        public Guid? GroupId { get; set; }
    }
}
