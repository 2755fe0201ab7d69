using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Devices;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Enums;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthClientDoorAppService(MixingValveAuthDbContext dbContext, IMapper mapper, DoorController doorController)
    : IMixingValveAuthClientDoorAppService, ITransientDependency
{
    public Task<ListResultDto<MixingValveAuthClientDoorDto>> GetAllAsync() => GetListAsync(new MixingValveAuthClientDoorListInput());

    /// <summary>The doors in their clients' order, then their own.</summary>
    public async Task<ListResultDto<MixingValveAuthClientDoorDto>> GetListAsync(MixingValveAuthClientDoorListInput input) =>
        new(await mapper.ProjectTo<MixingValveAuthClientDoorDto>(dbContext.Doors
            .Where(x => input.ClientId == null || x.ClientId == input.ClientId)
            .Where(x => string.IsNullOrEmpty(input.Name) || x.Name.Contains(input.Name))
            .OrderBy(x => x.Client.OrderNum).ThenBy(x => x.OrderNum)).ToListAsync());

    public Task<MixingValveAuthClientDoorDto> GetAsync(Guid id) =>
        mapper.ProjectTo<MixingValveAuthClientDoorDto>(dbContext.Doors.Where(x => x.Id == id)).SingleAsync();

    public async Task CreateAsync(CreateMixingValveAuthClientDoorDto input)
    {
        dbContext.Doors.Add(mapper.Map<MixingValveAuthClientDoor>(input));
        await dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, UpdateMixingValveAuthClientDoorDto input)
    {
        mapper.Map(input, await dbContext.Doors.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
    }

    public async Task CommandAsync(Guid id, MixingValueAuthCommand command)
    {
        var door = await dbContext.Doors.Include(x => x.Client).SingleAsync(x => x.Id == id);
        var state = await doorController.CommandAsync(door.Client.Code, door.Num, command.ToString());
        door.DoorState = Enum.Parse<MixingValueAuthDoorState>(state);
        dbContext.Records.Add(new MixingValveAuthRecord
        {
            Time = DateTime.Now,
            DoorId = id,
            RecordType = Enum.Parse<MixingValueAuthRecordType>(command.ToString())
        });
        await dbContext.SaveChangesAsync();
    }
}
