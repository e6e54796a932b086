/*
 * Field CRUD and lookups built on the generic service, with each read going through Query so that
 * the field's Group is loaded. The list filter narrows by table, flag, group and a text match.
 * Lookups by table and code either test existence, return the first match, or throw through
 * NotFound when GetAsync finds nothing. The lists by table and by ids are ordered by SortIndex.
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
    using IxvoLio.Abp.LowCode.Dtos.FieldDtos;

    public class FieldAppService
        : LowCodeCrudAppService<Field, FieldDto, FieldListDto, CreateFieldDto, UpdateFieldDto>, IFieldAppService
    {
        public FieldAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<Field> Query() => Db.Fields.Include(f => f.Group);

        /// <summary>
        /// WhereIf adds each criterion only when it is set, so an empty input lists every field;
        /// the text matches a substring of either Name or Code.
        /// </summary>
        protected override IQueryable<Field> Filter(FieldListDto input)
        {
            return Query()
                .WhereIf(input.TableId.HasValue, f => f.TableId == input.TableId)
                .WhereIf(input.Flag.HasValue, f => f.Flag == input.Flag)
                .WhereIf(input.GroupId.HasValue, f => f.GroupId == input.GroupId)
                .WhereIf(!string.IsNullOrWhiteSpace(input.Filter), f => f.Name.Contains(input.Filter) || f.Code.Contains(input.Filter));
        }

        public Task<bool> ExistAsync(Guid tableId, string code)
        {
            // Queries Fields without the Group include, since only existence is needed.
            return Db.Fields.AnyAsync(f => f.TableId == tableId && f.Code == code);
        }

        public async Task<FieldDto> GetAsync(Guid tableId, string code)
        {
            // A miss throws KeyNotFoundException naming both the table and the code.
            return await FindAsync(tableId, code) ?? throw NotFound($"table {tableId} and code {code}");
        }

        public async Task<FieldDto> FindAsync(Guid tableId, string code)
        {
            return (await Query().FirstOrDefaultAsync(f => f.TableId == tableId && f.Code == code)).Adapt<FieldDto>();
        }

        public async Task<List<FieldDto>> GetListAsync(Guid tableId)
        {
            return (await Query().Where(f => f.TableId == tableId).OrderBy(f => f.SortIndex).ToListAsync()).Adapt<List<FieldDto>>();
        }

        public async Task<List<FieldDto>> GetListAsync(ICollection<Guid> ids)
        {
            // Ids with no field are skipped, and the result follows SortIndex, not the order of
            // the ids.
            return (await Query().Where(f => ids.Contains(f.Id)).OrderBy(f => f.SortIndex).ToListAsync()).Adapt<List<FieldDto>>();
        }
    }
}
