/*
 * Backs the modal that creates a door for a client. GET fills ClientList from every client, and
 * POST maps the bound view model to a create DTO, calls the door service and answers 204 with no
 * body.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor;

public class CreateModalModel : MixingValveAuthPageModel
{
    [BindProperty]
    public CreateMixingValveAuthClientDoorViewModel ViewModel { get; set; }

    public List<SelectListItem> ClientList { get; set; }

    protected IMixingValveAuthClientDoorAppService Service => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientDoorAppService>();

    protected IMixingValveAuthClientAppService ClientService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientAppService>();

    public virtual async Task OnGetAsync()
    {
        var result = await ClientService.GetAllAsync();
        // Unlike the card modal, there is no blank first entry, so the first client is selected by
        // default. The property must stay named ClientList because the view model's SelectItems
        // attribute refers to it by that string.
        ClientList = result.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();

    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateMixingValveAuthClientDoorViewModel, CreateMixingValveAuthClientDoorDto>(ViewModel);
        await Service.CreateAsync(dto);
        return NoContent();
    }
}
