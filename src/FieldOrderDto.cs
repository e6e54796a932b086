/*
 * One sort key for data queries: a field given by nullable ID or by name, plus its OrderType.
 */
using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class FieldOrderDto
    {
        /// <summary>
        /// 字段ID
        /// </summary>
        public Guid? FieldId { get; set; }
        
        /// <summary>
        /// 字段名
        /// </summary>
        public string Name { get; set; }
        
        public OrderType Order { get; set; }
    }
}
