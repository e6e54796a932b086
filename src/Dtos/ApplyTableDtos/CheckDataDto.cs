using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableDtos;

/// <summary>
/// Input for checking one data row against a configured table. Keys in Data are field names and
/// values are raw objects, so type checks must happen server-side.
/// </summary>
public class CheckDataDto
{
    /// <summary>
    /// 指标组ID
    /// </summary>
    public Guid TableGroupId { get; set; }
    /// <summary>
    /// 指标ID
    /// </summary>
    public Guid TableId { get; set; }

    /// <summary>
    /// 数据字段 使用 Dictionary<string,object> 名称-值对
    /// </summary>
    public Dictionary<string, object> Data { get; set; }

}
