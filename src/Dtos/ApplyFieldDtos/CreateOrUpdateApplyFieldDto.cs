using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

/// <summary>
/// Request body linking a field definition into a field group. Rules may be left null when the
/// field has no extra validation.
/// </summary>
public class CreateOrUpdateApplyFieldDto
{
    /// <summary>
    /// 字段ID
    /// </summary>
    public Guid FieldId { get; set; }

    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }

    /// <summary>
    /// Application字段组配置Id
    /// </summary>
    [Required(ErrorMessage = "Application字段组配置Id必填")]
    public Guid? ApplyFieldGroupId { get; set; }
}
