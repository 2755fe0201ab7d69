using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Theme.Home;

/// <summary>The layout every page uses, with the main menu, and the script for modal forms and lists.</summary>
[DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
public class ZalvotiaIcsThemeHomeModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<ZalvotiaIcsThemeHomeModule>());
    }
}
