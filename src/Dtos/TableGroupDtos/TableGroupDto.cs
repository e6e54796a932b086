/*
 * Returns a table group with the same properties as its input type. FullAuditedEntityDto<Guid>
 * adds the Id and the creation, modification and deletion audit data.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.TableGroupDtos
{
    public class TableGroupDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }

        public int Flag { get; set; }

        public int SortIndex { get; set; }

        public Guid? ParentId { get; set; }

        public string Remark { get; set; }

        public IEnumerable<TableGroupVerify> Verifies { get; set; }
    }
}
