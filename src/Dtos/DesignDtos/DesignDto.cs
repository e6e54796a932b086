using System;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.DesignDtos
{
    /// <summary>
    /// A stored design version. IsLatest marks the current version for the same design.
    /// </summary>
    public class DesignDto : FullAuditedEntityDto<Guid>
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
        /// 版本号
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 是否是最新版本
        /// </summary>
        public bool IsLatest { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// Display name of the design.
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

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Published { get; set; }
    }
}
