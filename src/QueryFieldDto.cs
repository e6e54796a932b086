using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// A single condition inside a group. The column is given by FieldId or by Name.
    /// </summary>
    public class QueryFieldDto
    {
        /// <summary>
        /// 和前面比较
        /// </summary>
        public Conjunction Conjunction { get; set; }

        /// <summary>
        /// 字段ID
        /// </summary>
        public Guid? FieldId { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        public Operation Operation { get; set; }
        
        /// <summary>
        /// Value值是否常量
        /// </summary>
        public bool IsConst { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }
}
