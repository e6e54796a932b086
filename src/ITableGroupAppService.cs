/*
 * Defines the table-group service contract: the inherited create, read, update, delete and
 * paged-list operations keyed by Guid, plus a batch fetch by ids.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.TableGroupDtos;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// With these four type arguments, CreateOrUpdateTableGroupDto serves as input for both create
    /// and update, and TableGroupListDto filters list queries.
    /// </summary>
    public interface ITableGroupAppService :
        ICrudAppService<
            TableGroupDto,
            Guid,
            TableGroupListDto,
            CreateOrUpdateTableGroupDto>
    {
        /// <summary>
        /// Takes any enumerable of ids and returns one combined list, so callers avoid a separate
        /// get call per id.
        /// </summary>
        Task<List<TableGroupDto>> TableGroupListAsync(IEnumerable<Guid> tableGroupIdList);
    }
}
