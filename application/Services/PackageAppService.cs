/*
 * Package CRUD whose reads load the package's tables and group through Query. The list filter
 * narrows by group, flag, and a text match on name or namespace. ExistAsync and FindAsync look a
 * package up by its exact namespace.
 */
using System.Linq;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode.Services
{
    // Inside the namespace, so that these DTOs win over the older ones of the same names in IxvoLio.Abp.LowCode.
    using IxvoLio.Abp.LowCode.Dtos.PackageDtos;

    public class PackageAppService
        : LowCodeCrudAppService<Package, PackageDto, PackageListDto, CreatePackageDto, UpdatePackageDto>, IPackageAppService
    {
        public PackageAppService(LowCodeDbContext db) : base(db)
        {
        }

        protected override IQueryable<Package> Query() => Db.Packages.Include(p => p.Tables).Include(p => p.Group);

        protected override IQueryable<Package> Filter(PackageListDto input)
        {
            // Each criterion applies only when set; the text is a substring match on Name or
            // NameSpace.
            return Query()
                .WhereIf(input.GroupId.HasValue, p => p.GroupId == input.GroupId)
                .WhereIf(input.Flag.HasValue, p => p.Flag == input.Flag)
                .WhereIf(!string.IsNullOrWhiteSpace(input.Filter), p => p.Name.Contains(input.Filter) || p.NameSpace.Contains(input.Filter));
        }

        public Task<bool> ExistAsync(string nameSpace)
        {
            // Reads Packages without the includes, since only existence is needed.
            return Db.Packages.AnyAsync(p => p.NameSpace == nameSpace);
        }

        public async Task<PackageDto> FindAsync(string nameSpace)
        {
            // Returns the first package with that namespace.
            return (await Query().FirstOrDefaultAsync(p => p.NameSpace == nameSpace)).Adapt<PackageDto>();
        }
    }
}
