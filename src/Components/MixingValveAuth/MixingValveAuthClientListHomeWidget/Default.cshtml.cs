/*
 * Holds what the home widget view renders: its height, the full door list, and the page size and
 * interval passed through.
 */
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using System.Collections.Generic;

namespace Zalvotia.Ics.MixingValveAuth.Web.Components.MixingValveAuth.MixingValveAuthClientListHomeWidget;


public class MixingValveAuthClientListHomeWidgetViewModel
{
    public string Height { get; set; }
    public List<MixingValveAuthClientDoorDto> DoorList { get; set; }
    public int PageSize { get; set; }
    public int Interval { get; set; }
}
