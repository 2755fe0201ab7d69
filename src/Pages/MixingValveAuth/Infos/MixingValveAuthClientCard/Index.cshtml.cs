/*
 * Backs the card list page by supplying door choices for its filter form, whose door, code and
 * name fields are declared by the nested filter input type.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Buffers.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard;

public class IndexModel : MixingValveAuthPageModel
{
    public List<SelectListItem> DoorList { get; set; }

    public MixingValveAuthClientCardFilterInput MixingValveAuthClientCardFilter { get; set; }

    protected IMixingValveAuthClientDoorAppService DoorService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientDoorAppService>();

    public virtual async Task OnGetAsync()
    {
        var listResult = await DoorService.GetAllAsync();

        // Each door becomes an option with its name as the text and its Id as the value.
        DoorList = [.. listResult.Items.Select(x=> new SelectListItem(x.Name, x.Id.ToString()))];
        // A blank first option lets the filter be left empty, which suits the nullable DoorId;
        // doors A and B give the options blank, A, B.
        DoorList.Insert(0, new SelectListItem("", ""));
    }


    public class MixingValveAuthClientCardFilterInput
    {
        /// <summary>
        /// nameof resolves to the page model's DoorList property, filled in OnGetAsync.
        /// </summary>
        [SelectItems(nameof(DoorList))]
        [Display(Name = "MixingValveAuthClientCardDoorId")]
        public Guid? DoorId { get; set; }

        [Display(Name = "MixingValveAuthClientCardCode")]
        public string Code { get; set; }

        [Display(Name = "MixingValveAuthClientCardName")]
        public string Name { get; set; }
    }

}
