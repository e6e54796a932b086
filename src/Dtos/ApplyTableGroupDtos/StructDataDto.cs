using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;

/// <summary>
/// Root of the structure-and-data tree returned to clients: configuration, then tables, then field
/// groups, then fields. Each level inherits Id, Code, Name, Flag, Remark, SortIndex and Rules from
/// BaseStruct.
/// </summary>
public class StructDataDto : BaseStruct
{
    /// <summary>
    /// 指标结构及数据列表
    /// </summary>
    public List<TableStructAndData> TableStructAndData { get; set; }
}

/// <summary>
/// One table within the tree. It carries its field-group layout and its data rows. Each row in Data
/// maps a key to a value, so the keys are meant to line up with the field codes below. Single marks
/// a table that is meant to hold one row rather than many.
/// </summary>
public class TableStructAndData : BaseStruct
{

    /// <summary>
    /// 指标是否单数据指标 True：是，False：否
    /// </summary>
    public bool Single { get; set; }

    /// <summary>
    /// 状态 发布： True： 发布， False: 未发布
    /// </summary>
    public bool Published { get; set; }

    /// <summary>
    /// 系统字段 bool类型 正常情况 False
    /// </summary>
    public bool IsSystem { get; set; }

    /// <summary>
    /// 指标组及字段结构信息
    /// </summary>
    public List<FieldGroupStruct> FieldGroupStruct { get; set; }

    /// <summary>
    /// 数据列表
    /// </summary>
    public IEnumerable<Dictionary<string, object>> Data { get; set; }

}

/// <summary>
/// Field group level of the tree, holding the ordered list of fields it displays.
/// </summary>
public class FieldGroupStruct : BaseStruct
{
    /// <summary>
    /// 指标字段列表
    /// </summary>
    public List<FieldStruct> FieldStruct { get; set; }
}

/// <summary>
/// Leaf field description used to render and validate values. Size and Scale are nullable and only
/// apply to the types that use them. Format holds a pattern such as yyyy-MM-dd for date fields.
/// </summary>
public class FieldStruct : BaseStruct
{
    /// <summary>
    /// 状态  True: 发布， False: 未发布
    /// </summary>
    public bool Published { get; set; }

    /// <summary>
    /// 字段长度
    /// </summary>
    public int? Size { get; set; }

    /// <summary>
    /// 审批精度 ，数据库decimal类型
    /// </summary>
    public byte? Scale { get; set; }

    /// <summary>
    /// 默认值
    /// </summary>
    public string? DefaultValue { get; set; }

    /// <summary>
    /// 字段类型
    /// </summary>
    public Enums.FieldType FieldType { get; set; }

    /// <summary>
    /// 日期格式 如：yyyy-MM-dd
    /// </summary>
    public string? Format { get; set; }
}

/// <summary>
/// Common members shared by every level of the tree. Here Flag is documented as 0 for disabled and
/// 1 for enabled. Rules holds that node's validation rules.
/// </summary>
public class BaseStruct
{
    /// <summary>
    /// Id
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// 编码
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 状态 0：禁用， 1：启用
    /// </summary>
    public int Flag { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }

    /// <summary>
    /// 显示排序
    /// </summary>
    public int SortIndex { get; set; }

    /// <summary>
    /// 验证类型对象 JSON格式
    /// </summary>
    public List<VerifyRule> Rules { get; set; }
}
