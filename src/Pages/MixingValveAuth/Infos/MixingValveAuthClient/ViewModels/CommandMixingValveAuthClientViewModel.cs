/*
 * Form model for the door command modal: the door name is shown read-only, and a command value is
 * required.
 */
using Zalvotia.Ics.MixingValveAuth.Enums;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels
{
    public class CommandMixingValveAuthClientViewModel
    {
        [ReadOnlyInput(true)]
        [Display(Name = "MixingValveAuthClientDoorName")]
        public string DoorName { get; set; }

        [Required]
        [Display(Name = "MixingValveAuthClientCommand")]
        public MixingValueAuthCommand Command { get; set; }
    }
}
