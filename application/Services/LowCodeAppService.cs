using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode.Services
{
    /// <summary>
    /// Get and the paged, sorted list of one entity, as ABP's read-only app service does them.
    /// </summary>
    public abstract class LowCodeReadOnlyAppService<TEntity, TEntityDto, TGetListInput> : ITransientDependency
        where TEntity : LowCodeEntity
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected LowCodeDbContext Db { get; }

        protected LowCodeReadOnlyAppService(LowCodeDbContext db)
        {
            Db = db;
        }

        /// <summary>
        /// The entities with what their DTO shows of related entities.
        /// </summary>
        protected virtual IQueryable<TEntity> Query() => Db.Set<TEntity>();

        /// <summary>
        /// The query of a list, narrowed by every criterion of the input that the caller set.
        /// </summary>
        protected virtual IQueryable<TEntity> Filter(TGetListInput input) => Query();

        public virtual async Task<TEntityDto> GetAsync(Guid id)
        {
            return (await Query().FirstOrDefaultAsync(e => e.Id == id) ?? throw NotFound(id)).Adapt<TEntityDto>();
        }

        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            var query = Filter(input);
            var totalCount = await query.LongCountAsync();
            var items = await Sort(query, input.Sorting).Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
            return new PagedResultDto<TEntityDto>(totalCount, items.Adapt<List<TEntityDto>>());
        }

        protected static IQueryable<TEntity> Sort(IQueryable<TEntity> query, string sorting)
        {
            return string.IsNullOrWhiteSpace(sorting) ? query.OrderBy(e => e.CreationTime) : query.OrderBy(sorting);
        }

        protected static KeyNotFoundException NotFound(object key)
        {
            return new KeyNotFoundException($"There is no {typeof(TEntity).Name} for {key}.");
        }

        /// <summary>
        /// The tracked entity, refused when the system presets it.
        /// </summary>
        protected async Task<TEntity> GetEditableAsync(Guid id)
        {
            var entity = await Db.Set<TEntity>().AsTracking().FirstOrDefaultAsync(e => e.Id == id) ?? throw NotFound(id);
            if (entity is ISystemEntity { IsSystem: true })
            {
                throw new UserFriendlyException($"{typeof(TEntity).Name} {id} is built into the system and cannot be changed or deleted.");
            }
            return entity;
        }
    }

    /// <summary>
    /// Create, update and delete added to the read-only service, as ABP's CRUD app service does them.
    /// </summary>
    public abstract class LowCodeCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>
        : LowCodeReadOnlyAppService<TEntity, TEntityDto, TGetListInput>
        where TEntity : LowCodeEntity
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected LowCodeCrudAppService(LowCodeDbContext db) : base(db)
        {
        }

        public virtual async Task<TEntityDto> CreateAsync(TCreateInput input)
        {
            var entity = input.Adapt<TEntity>();
            Db.Add(entity);
            await Db.SaveChangesAsync();
            return await GetAsync(entity.Id);
        }

        public virtual async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
        {
            input.Adapt(await GetEditableAsync(id));
            await Db.SaveChangesAsync();
            return await GetAsync(id);
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            Db.Remove(await GetEditableAsync(id));
            await Db.SaveChangesAsync();
        }
    }
}
