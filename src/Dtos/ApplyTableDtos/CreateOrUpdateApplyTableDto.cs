using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

/// <summary>
/// Request body linking a table definition into a table group. Rules may be left null when the
/// table has no extra validation.
/// </summary>
public class CreateOrUpdateApplyTableDto
{
    /// <summary>
    /// 指标ID
    /// </summary>
    public Guid TableId { get; set; }

    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }

    /// <summary>
    /// Application指标组配置Id
    /// </summary>
    [Required(ErrorMessage = "Application指标组Id必填")]
    public Guid? ApplyTableGroupId { get; set; }
}
