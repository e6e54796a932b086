using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.DesignDtos
{
    /// <summary>
    /// Design input. Version and IsLatest are absent here, so they are not taken from the caller.
    /// </summary>
    public class CreateDesignDto
    {
        /// <summary>
        /// 设计器类型
        /// </summary>
        public DesignType DesignType { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// json数据
        /// </summary>
        public string JsonData { get; set; }

        /// <summary>
        /// html数据
        /// </summary>
        public string HtmlData { get; set; }

        /// <summary>
        /// 同类中排序
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
