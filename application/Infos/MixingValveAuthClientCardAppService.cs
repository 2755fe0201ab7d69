/*
 * Serves cards. The CRUD base gives get, create and update, and GetListAsync adds a filtered list.
 * A filter is skipped when its input is null or empty, and the filters that remain combine with
 * AND, so an empty input lists every card.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthClientCardAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    : MixingValveAuthCrudAppService<MixingValveAuthClientCard, MixingValveAuthClientCardDto, CreateMixingValveAuthClientCardDto, UpdateMixingValveAuthClientCardDto>(dbContext, mapper),
        IMixingValveAuthClientCardAppService
{
    /// <summary>
    /// Code and Name match as substrings and the result is sorted by code. For example, a door id
    /// with Code=K gives that door's cards whose code contains K.
    /// </summary>
    public async Task<ListResultDto<MixingValveAuthClientCardDto>> GetListAsync(MixingValveAuthClientCardListInput input) =>
        new(await Mapper.ProjectTo<MixingValveAuthClientCardDto>(DbContext.Cards
            .Where(x => input.DoorId == null || x.DoorId == input.DoorId)
            .Where(x => string.IsNullOrEmpty(input.Code) || x.Code.Contains(input.Code))
            .Where(x => string.IsNullOrEmpty(input.Name) || x.Name.Contains(input.Name))
            .OrderBy(x => x.Code)).ToListAsync());
}
