/*
 * Input for creating or updating a configuration record, checked by data-annotation validation.
 */
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyDtos;

/// <summary>
/// A missing ProviderKey is rejected; both strings are capped at 50 characters, and the name may be
/// null.
/// </summary>
public class CreateOrUpdateApplyDto
{
    /// <summary>
    /// 业务关联Key
    /// </summary>
    [Required(ErrorMessage = "业务关联Key必填")]
    [MaxLength(50, ErrorMessage = "业务关联Key长度不超过50")]
    public string ProviderKey { get; set; }

    /// <summary>
    /// 业务关联名称
    /// </summary>
    [MaxLength(50, ErrorMessage = "业务关联名称长度不超过50")]
    public string? ProviderName { get; set; }
}
