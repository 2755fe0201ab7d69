/*
 * Backs the edit-card modal. GET loads the card by Id and maps it into the edit view model. POST
 * maps the form into the update DTO, saves it through the card app service and returns 204.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard.ViewModels;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard;

public class EditModalModel : MixingValveAuthPageModel
{
    /// <summary>
    /// Read from the query string on GET and sent back through a hidden field on POST, which ties
    /// both handlers to one card.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditMixingValveAuthClientCardViewModel ViewModel { get; set; }

    private readonly IMixingValveAuthClientCardAppService _service;

    public EditModalModel(IMixingValveAuthClientCardAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<MixingValveAuthClientCardDto, EditMixingValveAuthClientCardViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditMixingValveAuthClientCardViewModel, UpdateMixingValveAuthClientCardDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
