/*
 * Serves clients. Get, create and update come from the shared CRUD base, which uses one input type
 * for both create and update, and GetAllAsync adds the whole client list. The list is projected to
 * DTOs inside the query and sorted by OrderNum.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthClientAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    : MixingValveAuthCrudAppService<MixingValveAuthClient, MixingValveAuthClientDto, CreateUpdateMixingValveAuthClientDto, CreateUpdateMixingValveAuthClientDto>(dbContext, mapper),
        IMixingValveAuthClientAppService
{
    public async Task<ListResultDto<MixingValveAuthClientDto>> GetAllAsync() =>
        new(await Mapper.ProjectTo<MixingValveAuthClientDto>(DbContext.Clients.OrderBy(x => x.OrderNum)).ToListAsync());
}
