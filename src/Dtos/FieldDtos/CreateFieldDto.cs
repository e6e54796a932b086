/*
 * Field creation input: everything editable in UpdateFieldDto plus the code, type and owning
 * table, which only creation sets.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace IxvoLio.Abp.LowCode.Dtos.FieldDtos
{
    public class CreateFieldDto:UpdateFieldDto
    {
        /// <summary>
        /// Data annotations reject a null or empty code or one longer than 50 characters.
        /// </summary>
        [MaxLength(50, ErrorMessage = "字段编码长度不超过50")]
        [Required(ErrorMessage = "字段编码必填")]
        public string Code { get; set; }

        /// <summary>
        /// <see cref="Enums.FieldType"/>
        /// </summary>
        public int FieldType { get; set; }

        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }
    }
}
