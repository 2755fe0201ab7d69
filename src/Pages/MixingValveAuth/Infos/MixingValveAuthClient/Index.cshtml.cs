/*
 * Page model for the client list page; its GET handler does no work and loads no data.
 */
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient;

public class IndexModel : MixingValveAuthPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
