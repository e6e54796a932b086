/*
 * Input carrying a package's editable values for create or update; the inherited Id is the Guid
 * key, and GroupId may be null.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Apps
{
    public class CreateOrUpdatePackageDto: EntityDto<Guid>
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
