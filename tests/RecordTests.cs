/*
 * Issues three door commands, then checks the record list's date, door and type filters through
 * the JSON API. It uses the date range that the records page's filter form opens with.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.MixingValveAuth.Tests;

public class RecordTests
{
    [Fact]
    public async Task RecordsAreFilteredByDatesDoorAndType()
    {
        using var site = new Site();
        var client = await site.AddClientAsync("A");
        var front = await site.AddDoorAsync(client, "Front");
        var back = await site.AddDoorAsync(client, "Back");
        foreach (var (door, command) in new[] { (front, "Open"), (back, "Open"), (front, "Close") })
        {
            // Each command adds one record, stamped now, so all three fall on today.
            await site.PostAsync("/MixingValveAuth/Home/CommandModal?Id=" + door, ("ViewModel.Command", command));
        }

        // The page's filter opens on the last month up to today.
        var page = await site.Client.GetStringAsync("/MixingValveAuth/Records/MixingValveAuthRecord");
        // Reads a filter field's value attribute from the page, and a missing field gives an empty
        // string.
        string Filter(string field) => Regex.Match(page, $"name=\"MixingValveAuthRecordFilter.{field}\" value=\"([^\"]+)\"").Groups[1].Value;
        Assert.Equal(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd"), Filter("StartTime"));
        var range = $"records?StartTime={Filter("StartTime")}&EndTime={Filter("EndTime")}";

        var all = await site.ListAsync(range);
        // Newest first, so the last command leads.
        Assert.Equal(["Front Close", "Back Open", "Front Open"], all.Select(x => $"{x.GetProperty("doorName")} {x.GetProperty("recordType")}"));
        Assert.All(all, x => Assert.Equal("A name", x.GetProperty("clientName").GetString()));
        // Front was opened, then closed, so its records are Close and Open, newest first.
        Assert.Equal(["Close", "Open"], Site.Values(await site.ListAsync($"{range}&DoorId={front}"), "recordType"));
        Assert.Equal(["Back", "Front"], Site.Values(await site.ListAsync($"{range}&RecordType=Open"), "doorName"));
        // Back has only an Open record, so asking for its Close records gives none.
        Assert.Empty(await site.ListAsync($"{range}&DoorId={back}&RecordType=Close"));
        // An end of yesterday excludes today's records, since that end day runs only to today's
        // midnight.
        Assert.Empty(await site.ListAsync($"records?StartTime={Filter("StartTime")}&EndTime={DateTime.Today.AddDays(-1):yyyy-MM-dd}"));
    }
}
