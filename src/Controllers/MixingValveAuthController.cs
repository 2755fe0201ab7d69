/*
 * Returns the app services' lists as JSON, binding each list's filter from the query string, and
 * returns the door widget as HTML. Each action takes its service from DI per request.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.MixingValveAuth.Infos;
using Zalvotia.Ics.MixingValveAuth.Infos.Dtos;
using Zalvotia.Ics.MixingValveAuth.Web.Components.MixingValveAuth.MixingValveAuthClientListHomeWidget;

namespace Zalvotia.Ics.MixingValveAuth.Web.Controllers;

/// <summary>What the page scripts fetch: the lists, filtered by the forms' values, and the door widget.</summary>
[Route("api/mixing-valve-auth")]
public class MixingValveAuthController : Controller
{
    /// <summary>
    /// The web defaults give camelCase names, and the converter writes enums by name, so clients
    /// read fields such as recordType as strings like Open.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };

    [HttpGet("clients")]
    public async Task<IActionResult> GetClientsAsync([FromServices] IMixingValveAuthClientAppService service) =>
        Json(await service.GetAllAsync(), JsonOptions);

    /// <summary>
    /// A query field that is not set leaves its filter null or empty, and that filter then matches
    /// everything.
    /// </summary>
    [HttpGet("doors")]
    public async Task<IActionResult> GetDoorsAsync([FromServices] IMixingValveAuthClientDoorAppService service, MixingValveAuthClientDoorListInput input) =>
        Json(await service.GetListAsync(input), JsonOptions);

    [HttpGet("cards")]
    public async Task<IActionResult> GetCardsAsync([FromServices] IMixingValveAuthClientCardAppService service, MixingValveAuthClientCardListInput input) =>
        Json(await service.GetListAsync(input), JsonOptions);

    [HttpGet("records")]
    public async Task<IActionResult> GetRecordsAsync([FromServices] IMixingValveAuthRecordAppService service, MixingValveAuthRecordListInput input) =>
        Json(await service.GetListAsync(input), JsonOptions);

    /// <summary>
    /// Returns only the view component's HTML, so a script can reload the widget without the whole
    /// page.
    /// </summary>
    [HttpGet("widget")]
    public IActionResult GetWidget() => ViewComponent(typeof(MixingValveAuthClientListHomeWidgetViewComponent));
}
