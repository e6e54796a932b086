/*
 * Table CRUD through ABP's ICrudAppService, using CreateOrUpdateTableDto for both create and
 * update, plus a publish step by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public interface ITableAppService : ICrudAppService<TableDto, Guid, TableListDto, CreateOrUpdateTableDto>
    {
        Task PublishAsync(Guid id);
    }
}
