// Stand-in for the Bangle.Abp.TagHelperPlus package, which no registry here serves: its module, empty.
using Volo.Abp.Modularity;

namespace Bangle.Abp.TagHelperPlus;

public class BangleAbpTagHelperPlusModule : AbpModule
{
}
