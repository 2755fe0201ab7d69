/*
 * Defines the AutoMapper maps between the application DTOs and the page view models for clients,
 * cards and doors. Pages use the DTO-to-view-model maps to fill edit forms and the
 * view-model-to-DTO maps when posting create and update requests.
 */
using AutoMapper;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard.ViewModels;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor.ViewModels;

namespace Zalvotia.Ics.MixingValveAuth.Web;

public class MixingValveAuthWebAutoMapperProfile : Profile
{
    public MixingValveAuthWebAutoMapperProfile()
    {
        CreateMap<MixingValveAuthClientDto, CreateEditMixingValveAuthClientViewModel>();
        // Version is excluded, so the mapped DTO keeps its default Version rather than a value
        // from the form, and the member is left out of the map checks turned on in the web module.
        CreateMap<CreateEditMixingValveAuthClientViewModel, CreateUpdateMixingValveAuthClientDto>().ForMember(_ => _.Version, opts => opts.Ignore());

        CreateMap<MixingValveAuthClientCardDto, EditMixingValveAuthClientCardViewModel>();
        CreateMap<CreateMixingValveAuthClientCardViewModel, CreateMixingValveAuthClientCardDto>();
        CreateMap<EditMixingValveAuthClientCardViewModel, UpdateMixingValveAuthClientCardDto>();

        CreateMap<MixingValveAuthClientDoorDto, EditMixingValveAuthClientDoorViewModel>();
        CreateMap<CreateMixingValveAuthClientDoorViewModel, CreateMixingValveAuthClientDoorDto>();
        CreateMap<EditMixingValveAuthClientDoorViewModel, UpdateMixingValveAuthClientDoorDto>();
    }
}
