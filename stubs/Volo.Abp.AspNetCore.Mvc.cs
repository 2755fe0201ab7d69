// Stand-in for ABP's ASP.NET Core MVC UI packages (Volo.Abp.AspNetCore.Mvc and its UI, Bootstrap, Widgets and
// Theme.Shared parts), which no registry here serves: only the members this solution calls, on ASP.NET Core MVC.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = [];

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies) AssemblyResources[assembly] = resourceType;
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(x => x.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    /// <summary>
    /// Sets up MVC: Razor Pages and controllers, the modules' PreConfigure actions, [Display] names read from the
    /// resource each assembly names, 400 for a model that fails validation, and the embedded files served.
    /// </summary>
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc(options => options.Filters.Add(new ValidationPageFilter()))
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>(
                (options, fileSystem) => options.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets));
        }

        private class ValidationPageFilter : IAsyncPageFilter
        {
            public Task OnPageHandlerSelectionAsync(PageHandlerSelectedContext context) => Task.CompletedTask;

            public Task OnPageHandlerExecutionAsync(PageHandlerExecutingContext context, PageHandlerExecutionDelegate next)
            {
                if (context.ModelState.IsValid) return next();
                context.Result = new BadRequestObjectResult(context.ModelState);
                return Task.CompletedTask;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IServiceProvider LazyServiceProvider => HttpContext.RequestServices;

        protected Type LocalizationResourceType { get; set; }

        protected Type ObjectMapperContext { get; set; }

        protected IMapper ObjectMapper => LazyServiceProvider.GetRequiredKeyedService<IMapper>(ObjectMapperContext);

        protected NoContentResult NoContent() => new();
    }
}

// The form attributes only mark the view models; the views honour them by hand.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public enum AbpFormControlSize { Small }

    public class SelectItemsAttribute(string itemsListPropertyName) : Attribute;

    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }

    public class ReadOnlyInputAttribute(bool isReadOnly = true) : Attribute;

    public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute;
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>Names the files that a widget's view loads wherever it is rendered.</summary>
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; } = [];

        public string[] StyleFiles { get; set; } = [];

        public bool AutoInitialize { get; set; }
    }
}
