/*
 * Form model shared by the create and edit client modals. Code, name and order number carry
 * Required, while the remark is optional and shown as a three-row text area.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClient.ViewModels
{
    public class CreateEditMixingValveAuthClientViewModel
    {
        [Required]
        [Display(Name = "MixingValveAuthClientCode")]
        public string Code { get; set; }

        [Required]
        [Display(Name = "MixingValveAuthClientName")]
        public string Name { get; set; }

        [Required]
        [Display(Name = "MixingValveAuthClientOrderNum")]
        public int OrderNum { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "MixingValveAuthClientRemark")]
        public string Remark { get; set; }
    }
}
