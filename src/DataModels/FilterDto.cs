/*
 * Query input bundling a filter tree in Query, sort entries in Orders (initialised empty, so adds
 * need no null check) and a Fields name array.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FilterDto: EntityDto<Guid>
    {
        public Guid? FkId { get; set; }
        public FilterGroupDto Query { get; set; }

        public List<FieldOrderDto> Orders { get; set; } = new List<FieldOrderDto>();

        public string[] Fields { get; set; }
    }
}
