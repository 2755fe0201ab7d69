/*
 * The root module that the host starts, which brings in the web module and the application module.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.MixingValveAuth.Web;

namespace Zalvotia.Ics.MixingValveAuth.Host;

[DependsOn(typeof(MixingValveAuthWebModule), typeof(MixingValveAuthApplicationModule))]
public class MixingValveAuthHostModule : AbpModule
{
}
