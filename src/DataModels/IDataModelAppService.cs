/*
 * Contract for reading and writing rows of a table chosen at run time by tableId, with row data
 * passed as name-to-value dictionaries and row keys as strings. List, count and page calls take an
 * optional FilterDto.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public interface IDataModelAppService : IApplicationService
    {
        Task<object> InsertAsync(Guid tableId, Dictionary<string, object> data);
        Task<int> UpdateAsync(Guid tableId, string id, Dictionary<string, object> data);
        Task<int> DeleteAsync(Guid tableId, string id);
        Task<int> DeleteByParentIdAsync(Guid tableId, string parentId);
        Task<object> GetAsync(Guid tableId, string id);
        Task<List<object>> GetListAsync(Guid tableId, FilterDto filter = null);
        Task<long> GetCountAsync(Guid tableId, FilterDto filter = null);
        /// <summary>
        /// Paging defaults to the first ten rows: skipCount 0, maxResultCount 10.
        /// </summary>
        Task<object> GetPagedListAsync(Guid tableId, FilterDto filter = null, int skipCount = 0, int maxResultCount = 10);
    }
}
