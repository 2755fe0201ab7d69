/*
 * Form model for editing a card. The door name is shown read-only under the door id label and
 * there is no door id field, so the door can't be changed here. Code and name are required.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard.ViewModels
{
    public class EditMixingValveAuthClientCardViewModel
    {
        [ReadOnlyInput(true)]
        [Display(Name = "MixingValveAuthClientCardDoorId")]
        public string DoorName { get; set; }

        [Required]
        [Display(Name = "MixingValveAuthClientCardCode")]
        public string Code { get; set; }

        [Required]
        [Display(Name = "MixingValveAuthClientCardName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "MixingValveAuthClientCardRemark")]
        public string Remark { get; set; }
    }
}
