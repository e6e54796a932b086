using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using IxvoLio.Abp.LowCode.Dtos.GroupDtos;
using IxvoLio.Abp.LowCode.Dtos.TableDtos;

namespace IxvoLio.Abp.LowCode.Dtos.PackageDtos
{
    /// <summary>
    /// An application package together with its tables and its group.
    /// </summary>
    public class PackageDto: FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 大类
        /// </summary>
        public int Category { get; set; }

        /// <summary>
        /// 细类
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortIndex { get; set; }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 命名空间
        /// </summary>
        public string NameSpace { get; set; }

        /// <summary>
        /// 是否已经发布
        /// </summary>
        public bool Published { get; set; }
        
        /// <summary>
        /// 所属分组ID
        /// </summary>
        public Guid? GroupId { get; set; }

        /// <summary>
        /// 指标列表
        /// </summary>
        public List<TableDto> Tables { get; set; }
        
        /// <summary>
        /// The group object loaded for GroupId; it may be null.
        /// </summary>
        public GroupDto Group { get; set; }
    }
}
