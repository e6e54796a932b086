/*
 * Adds to the CRUD service for ApplyField a read that resolves the configured rows of one field
 * group to their field definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    public class ApplyFieldAppService
        : LowCodeCrudAppService<ApplyField, ApplyFieldDto, ApplyFieldListDto, CreateOrUpdateApplyFieldDto, CreateOrUpdateApplyFieldDto>,
            IApplyFieldAppService
    {
        public ApplyFieldAppService(LowCodeDbContext db) : base(db)
        {
        }

        /// <summary>
        /// The field definitions configured in a field group, each with the id of its configuration row.
        /// </summary>
        public async Task<List<FieldDetailDto>> FieldListAsync(Guid appFieldGroupId)
        {
            // An inner join: a row whose FieldId has no Field is left out, and the rest are
            // ordered by the field's SortIndex.
            var rows = await Db.ApplyFields.Where(a => a.ApplyFieldGroupId == appFieldGroupId)
                .Join(Db.Fields, a => a.FieldId, f => f.Id, (a, f) => new { ApplyFieldId = a.Id, Field = f })
                .OrderBy(r => r.Field.SortIndex)
                .ToListAsync();
            return rows.Select(r =>
            {
                var detail = r.Field.Adapt<FieldDetailDto>();
                // Set after mapping, since this id comes from the ApplyField row and not from the
                // Field.
                detail.ApplyFieldId = r.ApplyFieldId;
                return detail;
            }).ToList();
        }
    }
}
