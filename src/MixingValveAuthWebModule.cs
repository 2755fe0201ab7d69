/*
 * Registers the module's web layer with ABP: attribute localization, this assembly as an MVC
 * application part, a menu contributor, embedded files and the AutoMapper object mapper. Through
 * DependsOn, ABP starts the contract, theme, tag helper, dashboard and home modules before this
 * one.
 */
using Zalvotia.Ics.Dashboard;
using Zalvotia.Ics.MixingValveAuth.Localization;
using Zalvotia.Ics.MixingValveAuth.Web.Menus;
using Zalvotia.Ics.Theme.Home;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Bangle.Abp.TagHelperPlus;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.AutoMapper;
using Volo.Abp.VirtualFileSystem;
using Volo.Abp.UI.Navigation;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.MixingValveAuth.Web;

[DependsOn(
    typeof(MixingValveAuthApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(DashboardApplicationContractsModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
public class MixingValveAuthWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Display and validation attributes in this assembly, such as the
        // MixingValveAuthClientDoorName display names, are localized through
        // MixingValveAuthResource.
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(MixingValveAuthResource),
                typeof(MixingValveAuthWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, MVC would not discover the Razor pages and page models compiled into
            // this assembly.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MixingValveAuthWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new MixingValveAuthMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Makes the files embedded in this assembly available through the virtual file system.
            options.FileSets.AddEmbedded<MixingValveAuthWebModule>();
        });


        // Creates the object mapper context keyed by this module type, which
        // MixingValveAuthPageModel selects for its ObjectMapper.
        context.Services.AddAutoMapperObjectMapper<MixingValveAuthWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true checks the maps in this assembly's profiles at startup, so an
            // unmapped destination member fails early rather than at request time.
            options.AddMaps<MixingValveAuthWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
