/*
 * Supplies the door list page with a client drop-down. GET loads every client into ClientList, and
 * the nested filter type describes the client and name filter fields.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor;

public class IndexModel : MixingValveAuthPageModel
{
    public MixingValveAuthClientDoorFilterInput MixingValveAuthClientDoorFilter { get; set; }

    public List<SelectListItem> ClientList { get; set; }

    protected IMixingValveAuthClientAppService ClientService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientAppService>();
    public virtual async Task OnGetAsync()
    {
        var result = await ClientService.GetAllAsync();
        ClientList = result.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
    }

    public class MixingValveAuthClientDoorFilterInput 
    {
        /// <summary>
        /// nameof resolves to the outer page's ClientList property, which the form tag helper reads
        /// to build the options. ClientId is nullable, so the filter can be left empty.
        /// </summary>
        [SelectItems(nameof(ClientList))]
        [Display(Name = "MixingValveAuthClientDoorClientId")]
        public Guid? ClientId { get; set; }

        [Display(Name = "MixingValveAuthClientDoorName")]
        public string? Name { get; set; }

    }
}
