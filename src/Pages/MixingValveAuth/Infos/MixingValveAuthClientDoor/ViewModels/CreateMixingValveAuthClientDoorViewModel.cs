/*
 * Holds the create-door form fields with their validation, localized labels and input hints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor.ViewModels;

public class CreateMixingValveAuthClientDoorViewModel
{
    /// <summary>
    /// The options come from the ClientList property of the page that renders this form.
    /// </summary>
    [SelectItems("ClientList")]
    [Required]
    [Display(Name = "MixingValveAuthClientDoorClientId")]
    public Guid ClientId { get; set; }

    /// <summary>
    /// Num is a byte, so values outside 0 to 255 fail model binding.
    /// </summary>
    [Required]
    [Display(Name = "MixingValveAuthClientDoorNum")]
    public byte Num { get; set; }

    [Required]
    [Display(Name = "MixingValveAuthClientDoorName")]
    public string Name { get; set; }

    [Required]
    [Display(Name = "MixingValveAuthClientDoorOrderNum")]
    public int OrderNum { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "MixingValveAuthClientDoorRemark")]
    public string? Remark { get; set; }
}
