/*
 * Carries the input for one field, with its Id from EntityDto<Guid>. The [Required] attributes on
 * Code and Name let ABP's model validation reject a request where either is null, empty or only
 * whitespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class CreateOrUpdateFieldDto : EntityDto<Guid>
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
        /// 用于对动态创建的字段分组归属
        /// </summary>
        public Guid? GroupId { get; set; }
        /// <summary>
        /// 方案是否已经发布
        /// </summary>
        public bool Published { get; set; }

        /// <summary>
        /// 数据表
        /// </summary>
        [Required]
        public Guid TableId { get; set; }

        /// <summary>
        /// Nullable, so a request can leave Size unset, unlike the int properties, which default to
        /// 0.
        /// </summary>
        public int? Size { get; set; }

        public int? Precision { get; set; }

        /// <summary>
        /// A byte, so Scale can hold only 0 to 255, or null.
        /// </summary>
        public byte? Scale { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// Not nullable, so an omitted FieldType binds to the enum's zero value.
        /// </summary>
        public FieldType FieldType { get; set; }

        public string Format { get; set; }
    }
}
