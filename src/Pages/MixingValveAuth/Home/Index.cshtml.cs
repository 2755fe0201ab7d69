/*
 * Page model for the module's home page; its GET handler loads nothing, and the nested filter
 * input type declares no fields.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Home;

public class IndexModel:MixingValveAuthPageModel
{
    public MixingValveAuthRecordFilterInput MixingValveAuthRecordFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }

    public class MixingValveAuthRecordFilterInput
    {
    }
}
