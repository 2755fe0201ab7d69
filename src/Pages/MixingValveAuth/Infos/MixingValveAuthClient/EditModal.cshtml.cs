/*
 * Backs the edit-client modal. GET loads the client by Id and maps it into the view model shared
 * with the create modal. POST maps the submitted form back into the create/update DTO and updates
 * that client.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient;

public class EditModalModel : MixingValveAuthPageModel
{
    /// <summary>
    /// Comes from the query string on GET and is posted back as a hidden field, so the POST updates
    /// the same client that was loaded.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditMixingValveAuthClientViewModel ViewModel { get; set; }

    private readonly IMixingValveAuthClientAppService _service;

    public EditModalModel(IMixingValveAuthClientAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<MixingValveAuthClientDto, CreateEditMixingValveAuthClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditMixingValveAuthClientViewModel, CreateUpdateMixingValveAuthClientDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
