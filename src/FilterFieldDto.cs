using System;

using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode;
/// <summary>
/// Describes one condition: a field or constant on the left, compared through Operation with Value.
/// When IsConst is false, Value is not treated as a literal.
/// </summary>
public class FilterFieldDto {
    /// <summary>
    /// 可空，代表左值为系统中某个实体的某个字段，空代表某个常量
    /// </summary>
    public Guid? FieldId { get; set; }

    /// <summary>
    /// 字段名，如果FieldId不为空，表示实体字段名
    /// </summary>
    public string Name { get; set; } = default!;

    /// <summary>
    /// 操作符
    /// </summary>
    public Operation Operation { get; set; }

    /// <summary>
    /// 右值是否为常量
    /// </summary>
    public bool IsConst { get; set; }

    /// <summary>
    /// 右值
    /// </summary>
    public object? Value { get; set; }
}
