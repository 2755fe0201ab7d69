/*
 * Lists command records within a date range, with an optional door and an optional record type,
 * newest first. Each record is projected with its client and door names.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

public class MixingValveAuthRecordAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    : IMixingValveAuthRecordAppService, ITransientDependency
{
    /// <summary>Newest first; the whole EndTime day is inside the range.</summary>
    public async Task<ListResultDto<MixingValveAuthRecordDto>> GetListAsync(MixingValveAuthRecordListInput input)
    {
        // Midnight on the EndTime day becomes the next midnight, an exclusive end, and any time of
        // day on EndTime is dropped by Date.
        var end = input.EndTime.Date.AddDays(1);
        return new(await mapper.ProjectTo<MixingValveAuthRecordDto>(dbContext.Records
            .Where(x => x.Time >= input.StartTime && x.Time < end)
            .Where(x => input.DoorId == null || x.DoorId == input.DoorId)
            .Where(x => input.RecordType == null || x.RecordType == input.RecordType)
            .OrderByDescending(x => x.Time)).ToListAsync());
    }
}
