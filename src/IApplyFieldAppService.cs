/*
 * Service contract for field configurations: ABP's standard CRUD over the field DTOs, plus a
 * lookup by field group.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.LowCode.Dtos.ApplyFieldDtos;

namespace IxvoLio.Abp.LowCode;

/// <summary>
/// FieldListAsync returns FieldDetailDto, which carries field definition details alongside
/// ApplyFieldId.
/// </summary>
public interface IApplyFieldAppService : ICrudAppService<ApplyFieldDto, Guid, ApplyFieldListDto, CreateOrUpdateApplyFieldDto>
{
    /// <summary>
    /// 获取指定字段组字段列表
    /// </summary>
    /// <param name="appFieldGroupId">字段组Id</param>
    /// <returns></returns>
    Task<List<FieldDetailDto>> FieldListAsync(Guid appFieldGroupId);
}
