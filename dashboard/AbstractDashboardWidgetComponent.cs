using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    /// <summary>
    /// Joins a widget's view component to the dashboard: its name, its editable parameters with their defaults,
    /// and the arguments that the view component receives, built from a widget's stored values.
    /// </summary>
    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : ITransientDependency
    {
        protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
        {
            L = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        }

        protected IStringLocalizer L { get; }

        public string DisplayName { get; protected set; }

        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; }

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public record DashboardWidgetComponentParamItemDto(string Name, string DefaultValue);
}
