/*
 * Package as returned to callers: the same values as the create-or-update input, plus the audit
 * fields inherited from FullAuditedEntityDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Apps
{
    public class PackageDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public Guid? GroupId { get; set; }
        public string NameSpace { get; set; }
        public bool Published { get; set; }
    }
}
