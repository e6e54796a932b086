/*
 * Input for creating or updating a table: PackageId always names its package, while the nullable
 * ParentId and GroupId may be left empty; Id comes from EntityDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class CreateOrUpdateTableDto: EntityDto<Guid>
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
    }
}
