/*
 * TableGroup CRUD that uses one input type for both create and update. TableGroupListAsync returns
 * the groups whose ids are given, ordered by SortIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.TableGroupDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    public class TableGroupAppService
        : LowCodeCrudAppService<TableGroup, TableGroupDto, TableGroupListDto, CreateOrUpdateTableGroupDto, CreateOrUpdateTableGroupDto>,
            ITableGroupAppService
    {
        public TableGroupAppService(LowCodeDbContext db) : base(db)
        {
        }

        public async Task<List<TableGroupDto>> TableGroupListAsync(IEnumerable<Guid> tableGroupIdList)
        {
            // Materialized once, so the query sends these ids as an IN list. Ids with no group are
            // skipped.
            var ids = tableGroupIdList.ToList();
            return (await Db.TableGroups.Where(g => ids.Contains(g.Id)).OrderBy(g => g.SortIndex).ToListAsync())
                .Adapt<List<TableGroupDto>>();
        }
    }
}
