/*
 * Adds a Category and a package to paging and sorting. Category defaults to 0 when omitted, while
 * the nullable PackageId can be left out entirely.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    public class TableListDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 分类
        /// </summary>
        public int Category { get; set; }
        public Guid? PackageId { get; set; }
    }

}
