/*
 * Paged, sorted table query with optional category, package and group values.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.Dtos.TableDtos
{
    public class TableListDto:PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 指标大类
        /// </summary>
        public int? Category { get; set; }

        public Guid? PackageId { get; set; }
        
        public Guid? GroupId { get; set; }
        
        /// <summary>
        /// Defaults to true when the caller omits it.
        /// </summary>
        public bool WithDetail { get; set; }= true;
    }
}
