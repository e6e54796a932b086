using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.PackageDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface IPackageAppService
        : ICrudAppService<
             PackageDto, //Used to show Package
            Guid, //Primary key of the Package entity
            PackageListDto, //Used for paging/sorting
            CreatePackageDto,
            UpdatePackageDto>
    {
        /// <summary>
        /// Packages are keyed by namespace as well as by Guid; this only reports presence, without
        /// loading the DTO.
        /// </summary>
        Task<bool> ExistAsync(string nameSpace);

        Task<PackageDto> FindAsync(string nameSpace);
    }
}
