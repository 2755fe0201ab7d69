/*
 * Defines a dashboard widget that lists client doors, built from two cooperating classes. The
 * dashboard component declares three settings (height, pageSize and interval) with defaults taken
 * from the view component's constants. It also turns a widget's stored extra properties back into
 * an argument object. The view component receives those values in InvokeAsync, loads every door
 * through the door app service and renders a fixed Razor view.
 */
using Zalvotia.Ics.Dashboard;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.MixingValveAuth.Web.Components.MixingValveAuth.MixingValveAuthClientListHomeWidget;

public class MixingValveAuthClientListHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<MixingValveAuthResource, MixingValveAuthClientListHomeWidgetViewComponent>
{
    public MixingValveAuthClientListHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        // The display name is looked up by the class's own type name, so renaming the class
        // changes the localization key it needs.
        DisplayName = L[GetType().Name];
        // Defaults are stored here as strings, so pageSize starts as "6" and interval as "5000",
        // while BuildComponentParamsObject reads both back as ints.
        ParamItems = [
            new DashboardWidgetComponentParamItemDto("height", MixingValveAuthClientListHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("pageSize", MixingValveAuthClientListHomeWidgetViewComponent.DefaultPageSize.ToString()),
            new DashboardWidgetComponentParamItemDto("interval", MixingValveAuthClientListHomeWidgetViewComponent.DefaultInterval.ToString()),
        ];
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // Each setting falls back to its constant when the stored data lacks it, so a missing
        // pageSize gives 6. The anonymous object's property names match InvokeAsync's parameter
        // names.
        var height = data.GetProperty<string>("height", MixingValveAuthClientListHomeWidgetViewComponent.DefaultHeight);
        var pageSize = data.GetProperty<int>("pageSize", MixingValveAuthClientListHomeWidgetViewComponent.DefaultPageSize);
        var interval = data.GetProperty<int>("interval", MixingValveAuthClientListHomeWidgetViewComponent.DefaultInterval);
        return new { height, pageSize, interval };
    }
}

/// <summary>
/// Script and style paths point into the widget's own component folder, and nameof yields that
/// folder's name from the namespace segment.
/// </summary>
[Widget(
    ScriptFiles = [
        $"/Components/MixingValveAuth/{nameof(MixingValveAuthClientListHomeWidget)}/Default.cshtml.js",
        ],
    StyleFiles = [
        $"/Components/MixingValveAuth/{nameof(MixingValveAuthClientListHomeWidget)}/Default.cshtml.css",
        ],
    AutoInitialize = true)]
public class MixingValveAuthClientListHomeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "19rem";
    public const int DefaultPageSize = 6;
    public const int DefaultInterval = 5000;

    private readonly IMixingValveAuthClientDoorAppService _doorService ;
    public MixingValveAuthClientListHomeWidgetViewComponent(IMixingValveAuthClientDoorAppService doorService)
    {
        _doorService = doorService;
    }

    /// <summary>
    /// 异步调用方法用于获取混合阀门验证客户门列表
    /// </summary>
    /// <param name="height">客户门列表的高度，默认为"DefaultHeight"</param>
    /// <param name="pageSize">页面大小，默认为"DefaultPageSize"</param>
    /// <param name="interval">刷新间隔，默认为"DefaultInterval"</param>
    /// <returns>返回一个包含客户门列表的Task任务对象，在ViewComponent中可以直接使用await调用</returns>
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, int pageSize = DefaultPageSize, int interval = DefaultInterval)
    {
        // All doors are fetched in one call, and neither pageSize nor interval limits or changes
        // this list; they are only handed on in the view model.
        var doors= await _doorService.GetAllAsync();
        var list =doors.Items.
            ToList();

        var viewModel = new MixingValveAuthClientListHomeWidgetViewModel()
        {
            Height = height,
            PageSize = pageSize,
            DoorList = list,
            Interval = interval
        };
        // The view is named by its full path rather than found through the default view lookup.
        return View("~/Components/MixingValveAuth/MixingValveAuthClientListHomeWidget/Default.cshtml", viewModel);
    }

}
