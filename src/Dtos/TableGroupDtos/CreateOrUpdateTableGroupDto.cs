/*
 * Holds the input for a table group. It has no Id and no validation attributes, so a request with
 * a missing Name is not rejected here.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.Dtos.TableGroupDtos
{
    public class CreateOrUpdateTableGroupDto
    {
        public string Name { get; set; }

        /// <summary>
        /// 部署标志
        /// </summary>
        public int Flag { get; set; }

        public int SortIndex { get; set; }

        public Guid? ParentId { get; set; }

        public string Remark { get; set; }

        public IEnumerable<TableGroupVerify> Verifies { get; set; }
    }
}
