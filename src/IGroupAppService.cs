using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.GroupDtos;

namespace IxvoLio.Abp.LowCode
{
    public interface IGroupAppService
        : ICrudAppService<
             GroupDto, //Used to show Group
            Guid, //Primary key of the Group entity
            GroupListDto, //Used for paging/sorting
            CreateGroupDto,
            UpdateGroupDto>
    {
        /// <summary>
        /// Returns a plain list rather than the inherited paged result, and reuses the
        /// paging/sorting DTO as its filter.
        /// </summary>
        Task<List<GroupDto>> GetAllListAsync(GroupListDto input);

        /// <summary>
        /// Looks up a group by parent and code together; parentId is nullable, so a null parent is
        /// a valid part of the key.
        /// </summary>
        Task<GroupDto> FindAsync(Guid? parentId, string code);
    }
}
