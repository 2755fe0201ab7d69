/*
 * Drives the home page over HTTP as a browser would. One test commands a door through its modal
 * and checks the page and the record list. The other checks that the dashboard widget renders from
 * stored settings or from defaults.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.MixingValveAuth.Tests;

public class HomeTests
{
    [Fact]
    public async Task CommandsChangeTheDoorStateAndAreRecorded()
    {
        using var site = new Site();
        var modal = "/MixingValveAuth/Home/CommandModal?Id=" + await site.AddDoorAsync(await site.AddClientAsync("A"), "Front");
        // Before any command, the modal preselects Open.
        Assert.Contains("selected=\"selected\" value=\"Open\"", await site.Client.GetStringAsync(modal));
        Assert.Equal(HttpStatusCode.NoContent, (await site.PostAsync(modal, ("ViewModel.Command", "Open"))).StatusCode);
        // The door's box carries its state as a class and shows the client name, the door name and
        // the state.
        Assert.Matches("class=\"door Opened\"[^>]*>\\s*A name<br /><b>Front</b><br />\\s*Opened", await site.Client.GetStringAsync("/MixingValveAuth/Home"));
        // After an Open command, the modal preselects Close instead.
        Assert.Contains("selected=\"selected\" value=\"Close\"", await site.Client.GetStringAsync(modal));

        await site.PostAsync(modal, ("ViewModel.Command", "Close"));
        Assert.Contains("class=\"door Closed\"", await site.Client.GetStringAsync("/MixingValveAuth/Home"));
        var today = DateTime.Today.ToString("yyyy-MM-dd");
        // Using today for both ends covers the whole day, because the list runs to the next
        // midnight.
        var records = await site.ListAsync($"records?StartTime={today}&EndTime={today}");
        // Newest first, so Close comes before Open.
        Assert.Equal(["Close", "Open"], Site.Values(records, "recordType"));
        Assert.Equal(["Front", "Front"], Site.Values(records, "doorName"));
    }

    [Fact]
    public async Task StartPageRendersTheWidgetFromStoredValuesOrDefaults()
    {
        const string stored = "DashboardWidgets:MixingValveAuthClientListHomeWidget:";
        // Values under this key set the widget's height, page size and refresh interval.
        using var site = new Site((stored + "height", "24rem"), (stored + "pageSize", "4"), (stored + "interval", "7000"));
        var page = await site.Client.GetStringAsync("/");
        Assert.Contains("<h2>Doors</h2>", page);
        Assert.Contains("style=\"height: 24rem\" data-page-size=\"4\" data-interval=\"7000\"", page);

        using var unset = new Site();
        // With nothing stored, the test expects 19rem, 6 and 5000.
        Assert.Contains("style=\"height: 19rem\" data-page-size=\"6\" data-interval=\"5000\"", await unset.Client.GetStringAsync("/"));
    }
}
