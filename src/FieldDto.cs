/*
 * Returns a field with the same field properties as CreateOrUpdateFieldDto, but with no validation
 * attributes. FullAuditedEntityDto<Guid> adds the Id and the creation, modification and deletion
 * audit data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class FieldDto : FullAuditedEntityDto<Guid>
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
        /// Unlike the input type, TableId has no [Required]. As a plain Guid, an unset value reads
        /// as Guid.Empty.
        /// </summary>
        public Guid TableId { get; set; }

        public int? Size { get; set; }

        public int? Precision { get; set; }

        /// <summary>
        /// A byte, so Scale can hold only 0 to 255, or null.
        /// </summary>
        public byte? Scale { get; set; }

        public string DefaultValue { get; set; }

        public FieldType FieldType { get; set; }

        public string Format { get; set; }
    }
}
