/*
 * Table CRUD, lookups and publishing. Query loads the group and the fields ordered by SortIndex,
 * while the list filter loads fields only when WithDetail is set. PublishAsync loads the tracked
 * table with its fields and creates or widens its data table through DataTables. It then marks the
 * table and all of its fields published in one SaveChangesAsync, so the schema change runs before
 * the flags are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    // Inside the namespace, so that these DTOs win over the older ones of the same names in IxvoLio.Abp.LowCode.
    using IxvoLio.Abp.LowCode.Dtos.TableDtos;

    public class TableAppService
        : LowCodeCrudAppService<Table, TableDto, TableListDto, CreateTableDto, UpdateTableDto>, ITableAppService
    {
        public TableAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<Table> Query() =>
            Db.Tables.Include(t => t.Group).Include(t => t.Fields.OrderBy(f => f.SortIndex));

        protected override IQueryable<Table> Filter(TableListDto input)
        {
            // Without WithDetail only the group is loaded, so listed tables carry no fields; each
            // other criterion applies only when set.
            return (input.WithDetail ? Query() : Db.Tables.Include(t => t.Group))
                .WhereIf(input.Category.HasValue, t => t.Category == input.Category)
                .WhereIf(input.PackageId.HasValue, t => t.PackageId == input.PackageId)
                .WhereIf(input.GroupId.HasValue, t => t.GroupId == input.GroupId);
        }

        public async Task<List<TableDto>> GetAllListAsync(TableListDto input)
        {
            // Same filter and sort as the paged list, but every match, unpaged.
            return (await Sort(Filter(input), input.Sorting).ToListAsync()).Adapt<List<TableDto>>();
        }

        /// <summary>
        /// Creates the table's data table from its non-virtual fields, or adds the columns of fields
        /// added since the last publish, and marks the table and its fields published.
        /// </summary>
        public async Task PublishAsync(Guid id)
        {
            // Tracked so that the published flags are saved; fields are included because
            // DataTables reads table.Fields, and it sorts them itself.
            var table = await Db.Tables.AsTracking().Include(t => t.Fields).FirstOrDefaultAsync(t => t.Id == id) ?? throw NotFound(id);
            await DataTables.CreateOrWidenAsync(Db, table);
            table.Published = true;
            // Virtual fields are marked published too, though they have no column.
            table.Fields.ForEach(f => f.Published = true);
            await Db.SaveChangesAsync();
        }

        public async Task<TableDto> GetAsync(Guid packageId, string code)
        {
            // A miss throws KeyNotFoundException naming both the package and the code.
            return await FindAsync(packageId, code) ?? throw NotFound($"package {packageId} and code {code}");
        }

        public async Task<TableDto> FindAsync(Guid packageId, string code)
        {
            return (await Query().FirstOrDefaultAsync(t => t.PackageId == packageId && t.Code == code)).Adapt<TableDto>();
        }

        public async Task<TableDto> FindAsync(string packageNameSpace, string code)
        {
            // The package is matched by a subquery on its namespace, not by id.
            return (await Query().FirstOrDefaultAsync(t =>
                t.Code == code && Db.Packages.Any(p => p.Id == t.PackageId && p.NameSpace == packageNameSpace))).Adapt<TableDto>();
        }

        public async Task<List<TableDto>> GetListAsync(Guid packageId)
        {
            return (await Query().Where(t => t.PackageId == packageId).OrderBy(t => t.SortIndex).ToListAsync()).Adapt<List<TableDto>>();
        }

        public async Task<List<TableDto>> GetListAsync(ICollection<Guid> ids)
        {
            // Ids with no table are skipped; the result follows SortIndex, not the order of the
            // ids.
            return (await Query().Where(t => ids.Contains(t.Id)).OrderBy(t => t.SortIndex).ToListAsync()).Adapt<List<TableDto>>();
        }

        public Task<bool> ExistAsync(Guid packageId, string code)
        {
            return Db.Tables.AnyAsync(t => t.PackageId == packageId && t.Code == code);
        }
    }
}
