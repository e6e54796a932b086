/*
 * Table as returned to callers: its own values and audit fields, plus its Package and its Fields
 * list as nested DTOs, so one result carries the table's full shape.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Apps;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class TableDto : FullAuditedEntityDto<Guid>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }

        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public Guid? GroupId { get; set; }

        public bool Published { get; set; }
        public Guid PackageId { get; set; }
        public Guid? ParentId { get; set; }
        public PackageDto Package { get; set; }
        /// <summary>
        /// Fields has no initialiser, so it stays null unless set.
        /// </summary>
        public List<FieldDto> Fields { get; set; }
    }
}
