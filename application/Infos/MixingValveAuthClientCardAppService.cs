using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthClientCardAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    : IMixingValveAuthClientCardAppService, ITransientDependency
{
    public async Task<ListResultDto<MixingValveAuthClientCardDto>> GetListAsync(MixingValveAuthClientCardListInput input) =>
        new(await mapper.ProjectTo<MixingValveAuthClientCardDto>(dbContext.Cards
            .Where(x => input.DoorId == null || x.DoorId == input.DoorId)
            .Where(x => string.IsNullOrEmpty(input.Code) || x.Code.Contains(input.Code))
            .Where(x => string.IsNullOrEmpty(input.Name) || x.Name.Contains(input.Name))
            .OrderBy(x => x.Code)).ToListAsync());

    public Task<MixingValveAuthClientCardDto> GetAsync(Guid id) =>
        mapper.ProjectTo<MixingValveAuthClientCardDto>(dbContext.Cards.Where(x => x.Id == id)).SingleAsync();

    public async Task CreateAsync(CreateMixingValveAuthClientCardDto input)
    {
        dbContext.Cards.Add(mapper.Map<MixingValveAuthClientCard>(input));
        await dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, UpdateMixingValveAuthClientCardDto input)
    {
        mapper.Map(input, await dbContext.Cards.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
    }
}
