/*
 * Backs the modal that creates a card. The GET handler loads every door into a drop-down list, and
 * the POST handler maps the bound form to a create DTO and sends it to the card service.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard;

public class CreateModalModel : MixingValveAuthPageModel
{
    [BindProperty]
    public CreateMixingValveAuthClientCardViewModel ViewModel { get; set; }

    public List<SelectListItem> DoorList { get; set; }

    /// <summary>
    /// Both services are resolved lazily on first access, so GET resolves only the door service and
    /// POST only the card service.
    /// </summary>
    protected IMixingValveAuthClientCardAppService Service => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientCardAppService>();

    protected IMixingValveAuthClientDoorAppService DoorService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientDoorAppService>();

    public virtual async Task OnGetAsync()
    {
        var result = await DoorService.GetAllAsync();
        DoorList = result.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // A blank first item means no door is preselected, so the user has to pick one.
        DoorList.Insert(0, new SelectListItem("", ""));
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateMixingValveAuthClientCardViewModel, CreateMixingValveAuthClientCardDto>(ViewModel);
        await Service.CreateAsync(dto);
        // Returns 204 with no body, so nothing is rendered after a successful create.
        return NoContent();
    }
}
