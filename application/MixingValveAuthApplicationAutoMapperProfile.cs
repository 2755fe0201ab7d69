/*
 * Declares the AutoMapper maps. Entity-to-DTO maps serve reads, and because the services use them
 * in ProjectTo they run inside the query. Input-to-entity maps serve create and update. Members
 * not configured here map by matching names.
 */
using AutoMapper;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;

namespace Zalvotia.Ics.MixingValveAuth;

public class MixingValveAuthApplicationAutoMapperProfile : Profile
{
    public MixingValveAuthApplicationAutoMapperProfile()
    {
        CreateMap<MixingValveAuthClient, MixingValveAuthClientDto>();
        CreateMap<CreateUpdateMixingValveAuthClientDto, MixingValveAuthClient>();

        // Current is null whenever DoorState is null, so a door with no stored state gets no
        // Current object.
        CreateMap<MixingValveAuthClientDoor, MixingValveAuthClientDoorDto>().ForMember(x => x.Current, opts => opts.MapFrom(
            x => x.DoorState == null ? null : new MixingValveAuthClientDoorCurrentDto { DoorState = x.DoorState.Value }));
        CreateMap<UpdateMixingValveAuthClientDoorDto, MixingValveAuthClientDoor>();
        CreateMap<CreateMixingValveAuthClientDoorDto, MixingValveAuthClientDoor>();

        CreateMap<MixingValveAuthClientCard, MixingValveAuthClientCardDto>();
        CreateMap<UpdateMixingValveAuthClientCardDto, MixingValveAuthClientCard>();
        CreateMap<CreateMixingValveAuthClientCardDto, MixingValveAuthClientCard>();

        // The client name is reached through Door.Client, which the projection turns into a join.
        CreateMap<MixingValveAuthRecord, MixingValveAuthRecordDto>().ForMember(x => x.ClientName, opts => opts.MapFrom(x => x.Door.Client.Name));
    }
}
