using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

/// <summary>
/// A field placed inside a field group, along with that placement's validation rules.
/// </summary>
public class ApplyFieldDto: FullAuditedEntityDto<Guid>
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
    public Guid ApplyFieldGroupId { get; set; }
}
