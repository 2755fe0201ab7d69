/*
 * Holds the edit-door form fields. The client is shown by name only and cannot be changed here.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.MixingValveAuth.Web.Pages.MixingValveAuth.Infos.MixingValveAuthClientDoor.ViewModels;

public class EditMixingValveAuthClientDoorViewModel
{
    /// <summary>
    /// Read-only label filled from the door DTO when the form loads. This form sends no client id
    /// back.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "MixingValveAuthClientDoorClientId")]
    public string ClientName { get; set; }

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
