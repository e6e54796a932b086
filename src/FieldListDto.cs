/*
 * Adds an optional table filter to paging and sorting. TableId is nullable, so a request can leave
 * it out.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    public class FieldListDto : PagedAndSortedResultRequestDto
    {

        /// <summary>
        /// 数据表的Id
        /// </summary>
        public Guid? TableId { get; set; }
    }
}
