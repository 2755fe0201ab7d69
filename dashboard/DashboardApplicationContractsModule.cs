/*
 * An empty module with no dependencies or services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Dashboard;

public class DashboardApplicationContractsModule : AbpModule
{
}
