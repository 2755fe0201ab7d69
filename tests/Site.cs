/*
 * Starts the host in memory for each test with its own configuration and a new SQLite file. It
 * gives helpers that act as the browser: posting a modal's form with its antiforgery token,
 * reading a JSON list, and creating clients and doors. Because create returns no id, the add
 * helpers find the new item again in a list, which needs unique codes and door names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Zalvotia.Ics.MixingValveAuth.Host;
using Zalvotia.Ics.MixingValveAuth.Web.Menus;

namespace Zalvotia.Ics.MixingValveAuth.Tests;

/// <summary>
/// The host on a new database, seen as a browser sees it. Its settings are the five menu names granted and the
/// given ones, in place of host/appsettings.json.
/// </summary>
public sealed class Site : WebApplicationFactory<MixingValveAuthHostModule>
{
    /// <summary>
    /// These are the permission names the test host grants by default, and MenuTests turns them off
    /// by name.
    /// </summary>
    public static readonly string[] MenuNames = [MixingValveAuthMenus.Home, MixingValveAuthMenus.MixingValveAuthRecord,
        MixingValveAuthMenus.MixingValveAuthClient, MixingValveAuthMenus.MixingValveAuthClientDoor, MixingValveAuthMenus.MixingValveAuthClientCard];

    private readonly Dictionary<string, string> _settings = new()
    {
        ["ConnectionStrings:Default"] = $"Data Source={Path.GetTempFileName()}",
        ["Abp:Telemetry:IsEnabled"] = "false",
    };

    public Site(params (string Key, string Value)[] settings)
    {
        // The defaults go in first, so the given settings can override a grant with false.
        foreach (var name in MenuNames) _settings["GrantedPermissions:" + name] = "true";
        foreach (var (key, value) in settings) _settings[key] = value;
        // CreateClient starts the host, which reads _settings at that moment, so the settings must
        // be complete before this line.
        Client = CreateClient();
    }

    public HttpClient Client { get; }

    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.ConfigureAppConfiguration((_, config) =>
    {
        // Clearing the sources drops appsettings and environment values, so only _settings apply.
        config.Sources.Clear();
        config.AddInMemoryCollection(_settings);
    });

    /// <summary>Opens the modal page as the browser does and posts its form, antiforgery token included.</summary>
    public async Task<HttpResponseMessage> PostAsync(string page, params (string Name, string Value)[] fields)
    {
        var form = await Client.GetStringAsync(page);
        // The pattern expects the attributes in this order, and if no token is found an empty one
        // is posted.
        var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        // The fields keep their given order, with the token appended last.
        var content = fields.Append(("__RequestVerificationToken", token)).Select(x => KeyValuePair.Create(x.Item1, x.Item2));
        return await Client.PostAsync(page, new FormUrlEncodedContent(content));
    }

    /// <summary>
    /// Expects the ListResultDto shape, an object whose items property is an array.
    /// </summary>
    public async Task<JsonElement[]> ListAsync(string list) =>
        JsonDocument.Parse(await Client.GetStringAsync("/api/mixing-valve-auth/" + list)).RootElement.GetProperty("items").EnumerateArray().ToArray();

    public async Task<string> AddClientAsync(string code, int orderNum = 0)
    {
        await PostAsync("/MixingValveAuth/Infos/MixingValveAuthClient/CreateModal",
            ("ViewModel.Code", code), ("ViewModel.Name", code + " name"), ("ViewModel.OrderNum", orderNum.ToString()));
        // Single fails if two clients share the code.
        return (await ListAsync("clients")).Single(x => x.GetProperty("code").GetString() == code).GetProperty("id").GetString();
    }

    public async Task<string> AddDoorAsync(string clientId, string name, int num = 1)
    {
        await PostAsync("/MixingValveAuth/Infos/MixingValveAuthClientDoor/CreateModal", ("ViewModel.ClientId", clientId),
            ("ViewModel.Num", num.ToString()), ("ViewModel.Name", name), ("ViewModel.OrderNum", "0"));
        // The name filter matches substrings, so a door name contained in another door's name,
        // such as Front and Front2, makes Single throw.
        return (await ListAsync("doors?Name=" + name)).Single().GetProperty("id").GetString();
    }

    /// <summary>
    /// ToString gives a string's text without quotes and any other value as its JSON text, so the
    /// number 7 becomes "7".
    /// </summary>
    public static string[] Values(IEnumerable<JsonElement> items, string field) =>
        items.Select(x => x.GetProperty(field).ToString()).ToArray();
}
