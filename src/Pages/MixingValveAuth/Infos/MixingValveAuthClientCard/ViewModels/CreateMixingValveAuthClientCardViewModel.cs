/*
 * Form model for creating a card. The door is picked from a DoorList property on the page that
 * renders it, code and name carry Required, and the remark is an optional three-row text area.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientCard.ViewModels
{
    public class CreateMixingValveAuthClientCardViewModel
    {
        [SelectItems("DoorList")]
        [Display(Name = "MixingValveAuthClientCardDoorId")]
        public Guid DoorId { get; set; }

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
