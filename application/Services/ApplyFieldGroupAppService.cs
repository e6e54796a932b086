/*
 * Adds to the CRUD service for ApplyFieldGroup a filter by table and name, and a read of one group
 * together with its fields.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldGroupDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    public class ApplyFieldGroupAppService
        : LowCodeCrudAppService<ApplyFieldGroup, ApplyFieldGroupDto, ApplyFieldGroupListDto, CreateOrUpdateApplyFieldGroupDto, CreateOrUpdateApplyFieldGroupDto>,
            IApplyFieldGroupAppService
    {
        public ApplyFieldGroupAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<ApplyFieldGroup> Filter(ApplyFieldGroupListDto input)
        {
            // Each filter applies only when given: ApplyTableId when it has a value, and KeyWord,
            // as a substring of Name, when it is not blank.
            return Query()
                .WhereIf(input.ApplyTableId.HasValue, g => g.ApplyTableId == input.ApplyTableId)
                .WhereIf(!string.IsNullOrWhiteSpace(input.KeyWord), g => g.Name.Contains(input.KeyWord));
        }

        public async Task<ApplyFieldGroupDto> ApplyFieldGroupAsync(Guid applyFieldGroupId)
        {
            // Fields are ordered by CreationTime; an unknown id throws what NotFound returns.
            return (await Db.ApplyFieldGroups.Include(g => g.ApplyFields.OrderBy(f => f.CreationTime))
                .FirstOrDefaultAsync(g => g.Id == applyFieldGroupId) ?? throw NotFound(applyFieldGroupId)).Adapt<ApplyFieldGroupDto>();
        }
    }
}
