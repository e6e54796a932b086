/*
 * Serves configurations by extending LowCodeCrudAppService with a ProviderKey filter. It adds
 * reads that return one configuration, or the table groups of a provider key, with the tree below
 * them loaded and ordered by TableGroups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.ApplyDtos;
using IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    public class ApplyAppService
        : LowCodeCrudAppService<Apply, ApplyDto, ApplyListDto, CreateOrUpdateApplyDto, CreateOrUpdateApplyDto>, IApplyAppService
    {
        public ApplyAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<Apply> Filter(ApplyListDto input)
        {
            // A blank or whitespace ProviderKey leaves the list unfiltered.
            return Query().WhereIf(!string.IsNullOrWhiteSpace(input.ProviderKey), a => a.ProviderKey == input.ProviderKey);
        }

        public async Task<List<ApplyDto>> ApplyListAsync(IEnumerable<string> providerKeys)
        {
            // The keys are materialized into a list so the query can test membership against it;
            // an empty key list returns no applies, and applies come back without their table
            // groups.
            var keys = providerKeys.ToList();
            return (await Db.Applies.Where(a => keys.Contains(a.ProviderKey)).ToListAsync()).Adapt<List<ApplyDto>>();
        }

        public async Task<ApplyDto> ApplyAsync(Guid applyId)
        {
            var apply = await Db.Applies.FirstOrDefaultAsync(a => a.Id == applyId) ?? throw NotFound(applyId);
            // The groups are loaded by a second query so they get the includes and ordering of
            // TableGroups.
            apply.ApplyTableGroups = await TableGroups().Where(g => g.ApplyId == applyId).ToListAsync();
            return apply.Adapt<ApplyDto>();
        }

        public async Task<List<ApplyTableGroupDto>> AppTableGroupListAsync(string providerKey)
        {
            // Returns the groups of every apply with this ProviderKey in one flat list, found by a
            // subquery on Applies.
            return (await TableGroups().Where(g => Db.Applies.Any(a => a.Id == g.ApplyId && a.ProviderKey == providerKey)).ToListAsync())
                .Adapt<List<ApplyTableGroupDto>>();
        }

        /// <summary>
        /// Table groups with their tables, the tables' field groups and those groups' fields, each level in order.
        /// </summary>
        private IQueryable<ApplyTableGroup> TableGroups()
        {
            // Groups are ordered by SortIndex then CreationTime, tables by CreationTime, field
            // groups by SortIndex then CreationTime, and fields by CreationTime.
            return Db.ApplyTableGroups
                .Include(g => g.ApplyTables.OrderBy(t => t.CreationTime))
                .ThenInclude(t => t.ApplyFieldGroups.OrderBy(g => g.SortIndex).ThenBy(g => g.CreationTime))
                .ThenInclude(g => g.ApplyFields.OrderBy(f => f.CreationTime))
                .OrderBy(g => g.SortIndex).ThenBy(g => g.CreationTime);
        }
    }
}
