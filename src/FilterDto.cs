/*
 * Query description for data-model calls: selected fields, optional parent ID, nested condition
 * groups and ordering.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode
{
    public class FilterDto
    {
        /// <summary>
        /// 查询的字段
        /// </summary>
        public string[] Fields { get; set; }

        /// <summary>
        /// 限定父表ID
        /// </summary>
        public Guid? FkId { get; set; }
        
        /// <summary>
        /// Starts empty, as does Orders; Fields has no initializer and may be null.
        /// </summary>
        public List<QueryGroupDto> Query { get; set; } = new List<QueryGroupDto>();

        public List<FieldOrderDto> Orders { get; set; } = new List<FieldOrderDto>();
    }
}
