using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.PackageDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface IPackageAppService
        : ICrudAppService<
             Dtos.PackageDtos.PackageDto, //Used to show Package
            Guid, //Primary key of the Package entity
            Dtos.PackageDtos.PackageListDto, //Used for paging/sorting
            CreatePackageDto,
            UpdatePackageDto>
    {
        /// <summary>
        /// Packages are keyed by namespace as well as by Guid; this only reports presence, without
        /// loading the DTO.
        /// </summary>
        Task<bool> ExistAsync(string nameSpace);

        Task<Dtos.PackageDtos.PackageDto> FindAsync(string nameSpace);
    }
}
