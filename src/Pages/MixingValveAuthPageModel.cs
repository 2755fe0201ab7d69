/*
 * Base page model that localizes through MixingValveAuthResource and makes ObjectMapper use the
 * maps registered for MixingValveAuthWebModule.
 */
using Zalvotia.Ics.MixingValveAuth.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages;

public abstract class MixingValveAuthPageModel : AbpPageModel
{
    protected MixingValveAuthPageModel()
    {
        LocalizationResourceType = typeof(MixingValveAuthResource);
        ObjectMapperContext = typeof(MixingValveAuthWebModule);
    }
}
