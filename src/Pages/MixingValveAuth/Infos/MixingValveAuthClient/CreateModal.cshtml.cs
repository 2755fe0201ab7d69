/*
 * Handles the create-client modal, which has only a POST handler. It maps the bound view model to
 * the create/update DTO, passes it to the client app service and returns an empty 204 result.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient;

public class CreateModalModel : MixingValveAuthPageModel
{
    [BindProperty]
    public CreateEditMixingValveAuthClientViewModel ViewModel { get; set; }

    private readonly IMixingValveAuthClientAppService _service;

    public CreateModalModel(IMixingValveAuthClientAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // This handler does not check ModelState itself before mapping.
        var dto = ObjectMapper.Map<CreateEditMixingValveAuthClientViewModel, CreateUpdateMixingValveAuthClientDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
