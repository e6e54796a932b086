using System;
using System.ComponentModel.DataAnnotations;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyDtos;

/// <summary>
/// Input for template download. BussinessKey defaults to "ParentId", and BussinessValue is the
/// value matched against that key. WordTemplateBytes is the template used when none has been
/// designed, and FileName names that default output.
/// </summary>
public class DownLoadTemplateDto
{
    /// <summary>
    /// // 存储模板的配置关键键 一般由ProviderKey + ProBussinessKey + BussinessValue + 模板标识 生成
    /// </summary>
    [Required(ErrorMessage = "配置关联键必填")]
    public string ProviderKey { get; set; }

    /// <summary>
    /// 业务关联键 一般情况下 ParentId 外键名
    /// </summary>
    [Required(ErrorMessage = "业务关联键必填")]
    public string BussinessKey { get; set; } = "ParentId";

    /// <summary>
    /// 如：BussinessKey = ParentId， 则直接json 传搜索的父级Id，如果是其他 BussinessKey 记得写对应的值
    /// </summary>
    public Guid BussinessValue { get; set; }

    /// <summary>
    /// 这是设计模板中缺失生成模板的byte[],如果缺失 则直接使用这里传递的模板
    /// </summary>
    public byte[] WordTemplateBytes { get; set; }

    /// <summary>
    /// 生成无设计模板的默认模板名
    /// </summary>
    public string FileName { get; set; }
}
