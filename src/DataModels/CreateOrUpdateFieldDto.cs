/*
 * Input for creating or updating one field of a table, tied to that table by TableId; the nullable
 * Size, Precision and Scale let a field leave these unset.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class CreateOrUpdateFieldDto: EntityDto<Guid>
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
        /// Being a byte, Scale is limited to 0–255.
        /// </summary>
        public byte? Scale { get; set; }
        public string DefaultValue { get; set; }
        public FieldType FieldType { get; set; }
        public string Format { get; set; }
    }
}
