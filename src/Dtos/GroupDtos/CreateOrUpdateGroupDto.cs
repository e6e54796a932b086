/*
 * Holds the values supplied when creating or updating a group, with no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.GroupDtos
{
    public class CreateOrUpdateGroupDto
    {
        public int Category { get; set; }
        public GroupType GroupType { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can iterate or add rules without a null check unless
        /// something assigns null.
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new List<DataRule>();
    }
}
