/*
 * Node of a recursive condition tree: leaf conditions in Fields, nested FilterGroupDto nodes in
 * Groups, with Conjunction and IsNot on the node; both lists start empty, never null.
 */
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FilterGroupDto
    {
        public Conjunction Conjunction { get; set; }
        public bool IsNot { get; set; }
        public List<FilterFieldDto> Fields { get; set; } = new List<FilterFieldDto>();
        public List<FilterGroupDto> Groups { get; set; } = new List<FilterGroupDto>();
    }
}
