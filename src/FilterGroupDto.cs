/*
 * Holds one node of a nested filter: a Conjunction and IsNot flag applied to its own
 * FilterFieldDto conditions, plus child groups of the same type, so groups can nest to any depth.
 */
using System.Collections.Generic;

using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode;
/// <summary>
/// Fields and Groups start as empty lists, so a new group has no conditions until entries are
/// added.
/// </summary>
public class FilterGroupDto {
    /// <summary>
    /// 每个FilterGroupDto包含一组FilterFieldDto（通过枚举类型Conjunction决定逻辑运算方式）
    /// </summary>
    public Conjunction Conjunction { get; set; }

    /// <summary>
    /// 如果为true，内部FilterFieldDto取反
    /// </summary>
    public bool IsNot { get; set; }

    /// <summary>
    /// 一个FilterGroupDto包含多个FilterFieldDto,通过枚举类型Conjunction决定之间的逻辑运算方式
    /// </summary>
    public List<FilterFieldDto> Fields { get; set; } = [];

    /// <summary>
    /// 每个FilterGroupDto有多个FilterFieldDto，多个FilterGroupDto可以再次组成FilterGroupDto
    /// </summary>
    public List<FilterGroupDto> Groups { get; set; } = [];
}
