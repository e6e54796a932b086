/*
 * Field as returned to callers, mirroring the create-or-update input value for value and adding
 * the creation, modification and deletion audit fields of FullAuditedEntityDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FieldDto : FullAuditedEntityDto<Guid>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public Guid? GroupId { get; set; }
        public bool Published { get; set; }
        public Guid TableId { get; set; }
        public int? Size { get; set; }
        public int? Precision { get; set; }
        /// <summary>
        /// Scale is a byte, so it cannot exceed 255, unlike the int Size and Precision.
        /// </summary>
        public byte? Scale { get; set; }
        public string DefaultValue { get; set; }
        public FieldType FieldType { get; set; }
        public string Format { get; set; }
    }
}
