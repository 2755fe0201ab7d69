/*
 * An empty module that the application module depends on.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MixingValveAuth;

public class MixingValveAuthApplicationContractsModule : AbpModule
{
}
