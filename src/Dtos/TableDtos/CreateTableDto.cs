/*
 * Table creation input: UpdateTableDto plus a code and owning package, which only creation sets.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.TableDtos
{
    public class CreateTableDto : UpdateTableDto
    {
        /// <summary>
        /// Code must be non-empty and at most 50 characters.
        /// </summary>
        [MaxLength(50, ErrorMessage = "指标编码长度不超过50")]
        [Required(ErrorMessage = "指标编码必填")]
        public string Code { get; set; }

        /// <summary>
        /// 应用分类ID
        /// </summary>
        public Guid PackageId { get; set; }
    }
}
