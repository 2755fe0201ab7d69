/*
 * Tests the info pages and the JSON lists for clients, doors and cards: creating through modals,
 * ordering, filtering, editing and refusing bad input. Each test uses a fresh Site, so its
 * database starts empty. Because create returns no id, ids are read back from the lists.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.MixingValveAuth.Tests;

public class InfosTests
{
    private const string Clients = "/MixingValveAuth/Infos/MixingValveAuthClient/";
    private const string Doors = "/MixingValveAuth/Infos/MixingValveAuthClientDoor/";
    private const string Cards = "/MixingValveAuth/Infos/MixingValveAuthClientCard/";

    [Fact]
    public async Task ClientsAreListedInOrderAndEdited()
    {
        using var site = new Site();
        // The clients are added out of order, so the list must sort by OrderNum and not by
        // insertion.
        var second = await site.AddClientAsync("C2", 2);
        await site.AddClientAsync("C1", 1);
        Assert.Equal(["C1", "C2"], Site.Values(await site.ListAsync("clients"), "code"));

        // This renames C2 and moves it to OrderNum 0, ahead of C1 at 1.
        var edit = await site.PostAsync(Clients + "EditModal?Id=" + second,
            ("ViewModel.Code", "C2"), ("ViewModel.Name", "Gate"), ("ViewModel.OrderNum", "0"), ("ViewModel.Remark", "moved"));
        Assert.Equal(HttpStatusCode.NoContent, edit.StatusCode);
        var clients = await site.ListAsync("clients");
        // C1 keeps the name AddClientAsync gave it, its code plus " name".
        Assert.Equal(["Gate", "C1 name"], Site.Values(clients, "name"));
        // C1 got no remark, and Values turns a JSON null into an empty string, so a null or an
        // empty remark both pass.
        Assert.Equal(["moved", ""], Site.Values(clients, "remark"));
    }

    [Fact]
    public async Task DoorsAreFilteredByClientAndNameAndEdited()
    {
        using var site = new Site();
        var a = await site.AddClientAsync("A");
        // The third argument is the door number, and AddDoorAsync gives every door OrderNum 0.
        var front = await site.AddDoorAsync(a, "Front", 1);
        await site.AddDoorAsync(a, "Back", 2);
        await site.AddDoorAsync(await site.AddClientAsync("B"), "Gate");
        Assert.Equal(["Front", "Back"], Site.Values(await site.ListAsync("doors?ClientId=" + a), "name"));
        // Names match as substrings, so "at" finds only Gate.
        Assert.Equal(["Gate"], Site.Values(await site.ListAsync("doors?Name=at"), "name"));

        // The edit modal shows the client's name read-only, and the pattern accepts the readonly
        // attribute on either side of the value.
        Assert.Matches("value=\"A name\" readonly|readonly[^>]*value=\"A name\"", await site.Client.GetStringAsync(Doors + "EditModal?Id=" + front));
        // OrderNum 3 puts the renamed door after Back, which is at 0, and its number becomes 7.
        await site.PostAsync(Doors + "EditModal?Id=" + front,
            ("ViewModel.Num", "7"), ("ViewModel.Name", "Main"), ("ViewModel.OrderNum", "3"), ("ViewModel.Remark", "r"));
        var doors = await site.ListAsync("doors?ClientId=" + a);
        Assert.Equal(["Back", "Main"], Site.Values(doors, "name"));
        // Values gives numbers as their JSON text.
        Assert.Equal(["2", "7"], Site.Values(doors, "num"));
        Assert.Equal(["A name", "A name"], Site.Values(doors, "clientName"));
    }

    [Fact]
    public async Task CardsAreFilteredByDoorCodeAndNameAndEdited()
    {
        using var site = new Site();
        var client = await site.AddClientAsync("A");
        var front = await site.AddDoorAsync(client, "Front");
        var back = await site.AddDoorAsync(client, "Back");
        // Ann holds cards on two different doors, so the name filter and the door filter give
        // different sets below.
        foreach (var (door, code, name) in new[] { (front, "K1", "Ann"), (front, "K2", "Bob"), (back, "K3", "Ann") })
        {
            await site.PostAsync(Cards + "CreateModal", ("ViewModel.DoorId", door), ("ViewModel.Code", code), ("ViewModel.Name", name));
        }
        Assert.Equal(["K1", "K2"], Site.Values(await site.ListAsync("cards?DoorId=" + front), "code"));
        Assert.Equal(["K1", "K3"], Site.Values(await site.ListAsync("cards?Name=Ann"), "code"));
        // The filters combine: door Back together with a code containing K leaves only K3.
        Assert.Equal(["K3"], Site.Values(await site.ListAsync($"cards?DoorId={back}&Code=K"), "code"));

        // Single fails the test unless exactly one card code contains K1.
        var card = (await site.ListAsync("cards?Code=K1")).Single().GetProperty("id").GetString();
        // The card's edit modal shows its door's name read-only.
        Assert.Matches("value=\"Front\" readonly|readonly[^>]*value=\"Front\"", await site.Client.GetStringAsync(Cards + "EditModal?Id=" + card));
        // The update input has no DoorId, so the card stays on Front, and K9 now sorts after K2.
        await site.PostAsync(Cards + "EditModal?Id=" + card, ("ViewModel.Code", "K9"), ("ViewModel.Name", "Cy"));
        var cards = await site.ListAsync("cards?DoorId=" + front);
        Assert.Equal(["K2", "K9"], Site.Values(cards, "code"));
        Assert.Equal(["Bob", "Cy"], Site.Values(cards, "name"));
    }

    [Fact]
    public async Task EmptyRequiredFieldOrDoorNumberOutOfRangeIsRefused()
    {
        using var site = new Site();
        // The test expects an empty name to be refused with a 400 status.
        var noName = await site.PostAsync(Clients + "CreateModal", ("ViewModel.Code", "A"), ("ViewModel.Name", ""), ("ViewModel.OrderNum", "1"));
        Assert.Equal(HttpStatusCode.BadRequest, noName.StatusCode);
        var client = await site.AddClientAsync("B");
        // 256 does not fit the byte door number.
        var num256 = await site.PostAsync(Doors + "CreateModal",
            ("ViewModel.ClientId", client), ("ViewModel.Num", "256"), ("ViewModel.Name", "Front"), ("ViewModel.OrderNum", "0"));
        Assert.Equal(HttpStatusCode.BadRequest, num256.StatusCode);
        // Neither refused post stored anything: client B exists only because it was added
        // separately, and there are no doors.
        Assert.Equal(["B"], Site.Values(await site.ListAsync("clients"), "code"));
        Assert.Empty(await site.ListAsync("doors"));
    }
}
