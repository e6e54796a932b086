/*
 * Node of a condition tree: field conditions and nested subgroups, each joined to what precedes it
 * by a Conjunction.
 */
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class QueryGroupDto
    {
        /// <summary>
        /// 和前面比较
        /// </summary>
        public Conjunction Conjunction { get; set; }
        
        /// <summary>
        /// Both lists start empty, so a leaf group simply has no Groups.
        /// </summary>
        public List<QueryFieldDto> Fields { get; set; } = new List<QueryFieldDto>();
        
        public List<QueryGroupDto> Groups { get; set; } = new List<QueryGroupDto>();
    }
}
