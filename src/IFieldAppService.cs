/*
 * Field CRUD contract extended with lookups by table and code, and list lookups by table or by a
 * set of IDs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.FieldDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface IFieldAppService : ICrudAppService<Dtos.FieldDtos.FieldDto, Guid, Dtos.FieldDtos.FieldListDto, CreateFieldDto, UpdateFieldDto>
    {
        Task<bool> ExistAsync(Guid tableId, string code);

        Task<Dtos.FieldDtos.FieldDto> GetAsync(Guid tableId, string code);

        Task<Dtos.FieldDtos.FieldDto> FindAsync(Guid tableId, string code);

        /// <summary>
        /// Overloads by one table ID or by a collection of field IDs.
        /// </summary>
        Task<List<Dtos.FieldDtos.FieldDto>> GetListAsync(Guid tableId);

        Task<List<Dtos.FieldDtos.FieldDto>> GetListAsync(ICollection<Guid> ids);
    }
}
