/*
 * Serves doors. The CRUD base gives get, create and update, the list methods filter doors and
 * order them, and CommandAsync passes a command to the door controller. The answered state and a
 * record of the command are saved in one SaveChangesAsync call, so they persist together.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Devices;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Enums;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthClientDoorAppService(MixingValveAuthDbContext dbContext, IMapper mapper, DoorController doorController)
    : MixingValveAuthCrudAppService<MixingValveAuthClientDoor, MixingValveAuthClientDoorDto, CreateMixingValveAuthClientDoorDto, UpdateMixingValveAuthClientDoorDto>(dbContext, mapper),
        IMixingValveAuthClientDoorAppService
{
    /// <summary>
    /// An empty input has no client and no name, so every door is listed.
    /// </summary>
    public Task<ListResultDto<MixingValveAuthClientDoorDto>> GetAllAsync() => GetListAsync(new MixingValveAuthClientDoorListInput());

    /// <summary>The doors in their clients' order, then their own.</summary>
    public async Task<ListResultDto<MixingValveAuthClientDoorDto>> GetListAsync(MixingValveAuthClientDoorListInput input) =>
        new(await Mapper.ProjectTo<MixingValveAuthClientDoorDto>(DbContext.Doors
            .Where(x => input.ClientId == null || x.ClientId == input.ClientId)
            .Where(x => string.IsNullOrEmpty(input.Name) || x.Name.Contains(input.Name))
            .OrderBy(x => x.Client.OrderNum).ThenBy(x => x.OrderNum)).ToListAsync());

    public async Task CommandAsync(Guid id, MixingValueAuthCommand command)
    {
        // The client is loaded because the controller is addressed by the client's code and the
        // door's number, and SingleAsync throws for an unknown id.
        var door = await DbContext.Doors.Include(x => x.Client).SingleAsync(x => x.Id == id);
        // The command goes out as its enum name, and the answer must name a
        // MixingValueAuthDoorState member, or Enum.Parse throws before anything is saved.
        var state = await doorController.CommandAsync(door.Client.Code, door.Num, command.ToString());
        door.DoorState = Enum.Parse<MixingValueAuthDoorState>(state);
        DbContext.Records.Add(new MixingValveAuthRecord
        {
            Time = DateTime.Now,
            DoorId = id,
            RecordType = Enum.Parse<MixingValueAuthRecordType>(command.ToString())
        });
        await DbContext.SaveChangesAsync();
    }
}
