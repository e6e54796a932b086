/*
 * Application service contract for reading and writing rows of a dynamic table chosen by tableId.
 * Writes send rows as string-keyed dictionaries, and reads return IDictionary<string, object>. The
 * Standard read variants instead wrap each value in a StandardDataModelDto that holds an original
 * and a standard form. Several reads and deletes take an optional FilterDto that defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode
{
    public interface IDataModelAppService : IApplicationService
    {
        Task<string> InsertAsync(Guid tableId, Dictionary<string, string> data);

        /// <summary>
        /// Same input as InsertAllAsync but returns a list of strings rather than an int.
        /// </summary>
        Task<List<string>> InsertManyAsync(Guid tableId, List<Dictionary<string, string>> list);

        Task<int> InsertAllAsync(Guid tableId, List<Dictionary<string, string>> list);

        Task<int> UpdateAsync(Guid tableId, string id, Dictionary<string, string> data);

        /// <summary>
        /// Unlike the other writes, values here are objects rather than strings, and the result is
        /// a list of objects.
        /// </summary>
        Task<List<object>> UpdateManyAsync(Guid tableId, ICollection<Dictionary<string, object>> list);

        Task<int> UpdateByFilterAsync(Guid tableId, UpdateManyDto input);

        Task<int> DeleteAsync(Guid tableId, string id);

        Task<int> DeleteByParentIdAsync(Guid tableId, string parentId);

        Task<int> DeleteByFilterAsync(Guid tableId, FilterDto filter = null);

        Task<long> GetCountAsync(Guid tableId, FilterDto filter = null);

        /// <summary>
        /// Aggregates return strings, so numeric results reach the caller as text.
        /// </summary>
        Task<string> GetSumAsync(Guid tableId, string field, FilterDto filter = null);

        Task<string> GetMaxAsync(Guid tableId, string field, FilterDto filter = null);

        Task<string> GetMinAsync(Guid tableId, string field, FilterDto filter = null);

        Task<string> GetAverageAsync(Guid tableId, string field, FilterDto filter = null);

        Task<IDictionary<string, object>> GetAsync(Guid tableId, string id, string[] fields = null);

        Task<IEnumerable<IDictionary<string, object>>> GetListAsync(Guid tableId, FilterDto filter = null);

        /// <summary>
        /// skipCount defaults to 0 and maxResultCount to 10, the same as the standard variant.
        /// </summary>
        Task<PagedResultDto<IDictionary<string, object>>> GetPagedListAsync(Guid tableId, FilterDto filter = null, int skipCount = 0, int maxResultCount = 10);

        Task<IDictionary<string, StandardDataModelDto>> GetStandardAsync(Guid tableId, string id, string[] fields = null);

        Task<IEnumerable<IDictionary<string, StandardDataModelDto>>> GetStandardListAsync(Guid tableId, FilterDto filter = null);

        Task<PagedResultDto<IDictionary<string, StandardDataModelDto>>> GetStandardPagedListAsync(Guid tableId, FilterDto filter = null, int skipCount = 0, int maxResultCount = 10);

        Task<bool> VerifyUniqueAsync(VerifyUniqueDto input);

        Task<StandardDataModelDto> ConvertDataModelAsync(ConvertDataModelDto input);

        /// <summary>
        /// Overload taking only a field ID instead of the full FieldDto.
        /// </summary>
        Task<StandardDataModelDto> ConvertDataModelAsync(ConvertDataModelByFieldIdDto input);

        /// <summary>
        /// Import overloads: one takes an uploaded stream, the other a stored blob ID.
        /// </summary>
        Task ImportAsync(DataModelImportDto input);

        Task ImportAsync(DataModelImportByBlobDto input);

        Task ExportAsync(DataModelExportExportDto input);

        Task ExportAsync(DataModelExportByTemplateDto input);
    }
}
