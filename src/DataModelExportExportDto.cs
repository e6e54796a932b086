using System;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Settings for a plain export: which table, which rows through the filter, and optionally who
    /// is recorded as the preparer.
    /// </summary>
    public class DataModelExportExportDto
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }

        /// <summary>
        /// 过滤器
        /// </summary>
        public FilterDto Filter { get; set; }

        /// <summary>
        /// 制表人Id
        /// </summary>
        public Guid? UserId { get; set; }
    }
}
