/*
 * Backs a modal that sends an open or close command to one door. The GET handler suggests a
 * command from the door's current state, and the POST handler sends whichever command was
 * submitted.
 */
using Zalvotia.Ics.MixingValveAuth.Enums;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Home;

public class CommandModalModel : MixingValveAuthPageModel
{
    /// <summary>
    /// Bound from the query string on GET and from a hidden field on POST, so both handlers act on
    /// the same door.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public List<SelectListItem> ClientList { get; set; }

    [BindProperty]
    public CommandMixingValveAuthClientViewModel ViewModel { get; set; }
    protected IMixingValveAuthClientDoorAppService DoorService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientDoorAppService>();

    public virtual async Task OnGetAsync()
    {
        var door = await DoorService.GetAsync(id: Id);

        // Close is proposed only when Current is non-null and its state is OpenedCardSwiping or
        // Opened; a null Current or any other state yields Open.
        var command = door.Current is { DoorState: MixingValueAuthDoorState.OpenedCardSwiping or MixingValueAuthDoorState.Opened } ? Enums.MixingValueAuthCommand.Close : Enums.MixingValueAuthCommand.Open;
        ViewModel = new()
        {
            DoorName = door.Name,
            Command = command
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        await DoorService.CommandAsync(Id, ViewModel.Command);
        return NoContent();
    }
}
