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

public class MixingValveAuthClientAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    : IMixingValveAuthClientAppService, ITransientDependency
{
    public async Task<ListResultDto<MixingValveAuthClientDto>> GetAllAsync() =>
        new(await mapper.ProjectTo<MixingValveAuthClientDto>(dbContext.Clients.OrderBy(x => x.OrderNum)).ToListAsync());

    public async Task<MixingValveAuthClientDto> GetAsync(Guid id) =>
        mapper.Map<MixingValveAuthClientDto>(await dbContext.Clients.SingleAsync(x => x.Id == id));

    public async Task CreateAsync(CreateUpdateMixingValveAuthClientDto input)
    {
        dbContext.Clients.Add(mapper.Map<MixingValveAuthClient>(input));
        await dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, CreateUpdateMixingValveAuthClientDto input)
    {
        mapper.Map(input, await dbContext.Clients.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
    }
}
