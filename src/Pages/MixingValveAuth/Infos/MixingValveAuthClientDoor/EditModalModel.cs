/*
 * Backs the modal that edits a door. GET loads the door by Id and maps it into the form, and POST
 * maps the form back to an update DTO and saves it under the same Id.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor;

public class EditModalModel : MixingValveAuthPageModel
{
    /// <summary>
    /// Bound on GET from the request and rendered as a hidden field, so the POST carries the same
    /// Id back to UpdateAsync.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditMixingValveAuthClientDoorViewModel ViewModel { get; set; }

    private readonly IMixingValveAuthClientDoorAppService _service;

    public EditModalModel(IMixingValveAuthClientDoorAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<MixingValveAuthClientDoorDto, EditMixingValveAuthClientDoorViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditMixingValveAuthClientDoorViewModel, UpdateMixingValveAuthClientDoorDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
