/*
 * Prepares the access record list page. GET fills a door drop-down from every door, with a blank
 * first entry, and sets the filter to a date range from one month before today up to today. The
 * nested filter type defines the date, door and record type fields of the filter form.
 */
using Zalvotia.Ics.MixingValveAuth.Enums;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Records.MixingValveAuthRecord;

public class IndexModel : MixingValveAuthPageModel
{
    public MixingValveAuthRecordFilterInput MixingValveAuthRecordFilter { get; set; }

    public List<SelectListItem> DoorList { get; set; }

    protected IMixingValveAuthClientDoorAppService DoorService => LazyServiceProvider.GetRequiredService<IMixingValveAuthClientDoorAppService>();
    public virtual async Task OnGetAsync()
    {
        var doors = await DoorService.GetAllAsync();
        DoorList = doors.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // The blank first item leaves the door filter unselected, which matches the nullable
        // DoorId.
        DoorList.Insert(0, new SelectListItem("", ""));

        MixingValveAuthRecordFilter = new MixingValveAuthRecordFilterInput()
        {
            StartTime = DateTime.Today.AddMonths(-1),
            EndTime= DateTime.Today
        };
    }

    public class MixingValveAuthRecordFilterInput
    {
        [DataType(DataType.Date)]
        public DateTime StartTime { get; set; }
        [DataType(DataType.Date)]
        public DateTime EndTime { get; set; }

        [SelectItems(nameof(DoorList))]
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "MixingValveAuthRecordDoor")]
        public Guid? DoorId { get; set; }

        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "MixingValveAuthRecordRecordType")]
        public MixingValueAuthRecordType? RecordType { get; set; }
    }
}
