/*
 * Group CRUD with a list filter over flag, text on name or code, group type, category and parent.
 * GetAllListAsync applies the same filter and sort as the paged list, but returns every match
 * unpaged. FindAsync looks up a group by its parent and code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.GroupDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    public class GroupAppService
        : LowCodeCrudAppService<Group, GroupDto, GroupListDto, CreateGroupDto, UpdateGroupDto>, IGroupAppService
    {
        public GroupAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<Group> Filter(GroupListDto input)
        {
            // Each criterion applies only when set, so no ParentId means groups under any parent.
            return Query()
                .WhereIf(input.Flag.HasValue, g => g.Flag == input.Flag)
                .WhereIf(!string.IsNullOrWhiteSpace(input.Filter), g => g.Name.Contains(input.Filter) || g.Code.Contains(input.Filter))
                .WhereIf(input.GroupType.HasValue, g => g.GroupType == input.GroupType)
                .WhereIf(input.Category.HasValue, g => g.Category == input.Category)
                .WhereIf(input.ParentId.HasValue, g => g.ParentId == input.ParentId);
        }

        public async Task<List<GroupDto>> GetAllListAsync(GroupListDto input)
        {
            // Without a sorting string, Sort orders by creation time.
            return (await Sort(Filter(input), input.Sorting).ToListAsync()).Adapt<List<GroupDto>>();
        }

        public async Task<GroupDto> FindAsync(Guid? parentId, string code)
        {
            // EF translates a null parentId as IS NULL, so FindAsync(null, code) finds a top-level
            // group.
            return (await Query().FirstOrDefaultAsync(g => g.ParentId == parentId && g.Code == code)).Adapt<GroupDto>();
        }
    }
}
