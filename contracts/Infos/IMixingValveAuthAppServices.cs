/*
 * Declares the services that the controller and the pages call, one per entity. Get, create and
 * update are met by the public methods of the shared CRUD base, and each service adds its own
 * lists. Create and update return nothing, so a caller that needs a new id finds it again through
 * a list, as the tests do.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.MixingValveAuth.Enums;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public interface IMixingValveAuthClientAppService
{
    /// <summary>
    /// Sorted by OrderNum.
    /// </summary>
    Task<ListResultDto<MixingValveAuthClientDto>> GetAllAsync();
    /// <summary>
    /// Throws when no client has the id.
    /// </summary>
    Task<MixingValveAuthClientDto> GetAsync(Guid id);
    Task CreateAsync(CreateUpdateMixingValveAuthClientDto input);
    Task UpdateAsync(Guid id, CreateUpdateMixingValveAuthClientDto input);
}

public interface IMixingValveAuthClientDoorAppService
{
    Task<ListResultDto<MixingValveAuthClientDoorDto>> GetAllAsync();
    Task<ListResultDto<MixingValveAuthClientDoorDto>> GetListAsync(MixingValveAuthClientDoorListInput input);
    Task<MixingValveAuthClientDoorDto> GetAsync(Guid id);
    Task CreateAsync(CreateMixingValveAuthClientDoorDto input);
    /// <summary>
    /// The input has no ClientId, so the client of a door cannot change here.
    /// </summary>
    Task UpdateAsync(Guid id, UpdateMixingValveAuthClientDoorDto input);
    /// <summary>Sends the command to the door's controller, keeps the state it answers and records the command.</summary>
    Task CommandAsync(Guid id, MixingValueAuthCommand command);
}

public interface IMixingValveAuthClientCardAppService
{
    /// <summary>
    /// An empty input lists every card, sorted by code.
    /// </summary>
    Task<ListResultDto<MixingValveAuthClientCardDto>> GetListAsync(MixingValveAuthClientCardListInput input);
    Task<MixingValveAuthClientCardDto> GetAsync(Guid id);
    Task CreateAsync(CreateMixingValveAuthClientCardDto input);
    Task UpdateAsync(Guid id, UpdateMixingValveAuthClientCardDto input);
}

public interface IMixingValveAuthRecordAppService
{
    Task<ListResultDto<MixingValveAuthRecordDto>> GetListAsync(MixingValveAuthRecordListInput input);
}
