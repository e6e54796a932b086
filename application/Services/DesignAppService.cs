/*
 * Stores each save of a design as a new version and publishes versions. SaveAsync finds the newest
 * version with the same table, design type and code. It adds the input as the next version marked
 * latest and clears the flag on the previous version, both in one SaveChangesAsync. Publishing
 * goes through GetEditableAsync, so a system design is refused, and PublishAsync(input) first
 * saves and then publishes the new row by its id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Dtos.DesignDtos;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    /// <summary>
    /// Each save is a new version of the design of one table, design type and code; the newest is the latest.
    /// </summary>
    public class DesignAppService : LowCodeReadOnlyAppService<Design, DesignDto, DesignListDto>, IDesignAppService
    {
        public DesignAppService(LowCodeDbContext db) : base(db)
        {
        }

        public async Task<DesignDto> SaveAsync(CreateDesignDto input)
        {
            // Tracked, so clearing IsLatest on it is saved. With no earlier version the new one is
            // version 1; when the newest is 3, it becomes 4.
            var latest = await Db.Designs.AsTracking()
                .Where(d => d.TableId == input.TableId && d.DesignType == input.DesignType && d.Code == input.Code)
                .OrderByDescending(d => d.Version)
                .FirstOrDefaultAsync();
            var design = input.Adapt<Design>();
            design.Version = (latest?.Version ?? 0) + 1;
            design.IsLatest = true;
            if (latest != null)
            {
                latest.IsLatest = false;
            }
            Db.Designs.Add(design);
            await Db.SaveChangesAsync();
            return design.Adapt<DesignDto>();
        }

        public async Task<DesignDto> PublishAsync(CreateDesignDto input)
        {
            // Two saves: the new version is committed before publishing, so a refused publish
            // leaves it saved but unpublished.
            return await PublishAsync((await SaveAsync(input)).Id);
        }

        public async Task<DesignDto> PublishAsync(Guid id)
        {
            var design = await GetEditableAsync(id);
            design.Published = true;
            await Db.SaveChangesAsync();
            return design.Adapt<DesignDto>();
        }
    }
}
