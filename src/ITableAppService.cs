/*
 * Defines the table service contract: ICrudAppService supplies create, read, update, delete and
 * paged listing over Guid keys, and this interface adds unpaged listing, lookup of a table by its
 * package and code, bulk fetch by ids, an existence check and a publish operation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.TableDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface ITableAppService
        : ICrudAppService<
             Dtos.TableDtos.TableDto, //Used to show Table
            Guid, //Primary key of the Table entity
            Dtos.TableDtos.TableListDto, //Used for paging/sorting
            CreateTableDto,
            UpdateTableDto>
    {
        Task<List<Dtos.TableDtos.TableDto>> GetAllListAsync(Dtos.TableDtos.TableListDto input);

        Task PublishAsync(Guid id);

        Task<Dtos.TableDtos.TableDto> GetAsync(Guid packageId, string code);

        Task<Dtos.TableDtos.TableDto> FindAsync(Guid packageId, string code);

        /// <summary>
        /// Overload that takes the package's namespace string rather than its Guid id.
        /// </summary>
        Task<Dtos.TableDtos.TableDto> FindAsync(string packageNameSpace, string code);

        Task<List<Dtos.TableDtos.TableDto>> GetListAsync(Guid packageId);

        Task<List<Dtos.TableDtos.TableDto>> GetListAsync(ICollection<Guid> ids);

        Task<bool> ExistAsync(Guid packageId, string code);
    }
}
