/*
 * Checks that the main menu on the start page shows exactly the items whose permission is granted
 * in configuration, and that it hides the group title when none is granted.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.MixingValveAuth.Tests;

public class MenuTests
{
    /// <summary>
    /// Each call starts its own Site and disposes it, so settings don't carry over between the
    /// three pages.
    /// </summary>
    private static async Task<string> StartPageAsync(params (string, string)[] settings)
    {
        using var site = new Site(settings);
        return await site.Client.GetStringAsync("/");
    }

    [Fact]
    public async Task MainMenuShowsTheGrantedItems()
    {
        var all = await StartPageAsync();
        Assert.Contains("<b>MixingValveAuth</b>", all);
        foreach (var link in new[] { "Home\">Home", "Records/MixingValveAuthRecord\">Records", "Infos/MixingValveAuthClient\">Clients",
                     "Infos/MixingValveAuthClientDoor\">Doors", "Infos/MixingValveAuthClientCard\">Cards" })
        {
            Assert.Contains("<a href=\"/MixingValveAuth/" + link + "</a>", all);
        }

        // Revoking only the card permission removes the Cards link and leaves the others.
        var noCards = await StartPageAsync(("GrantedPermissions:MixingValveAuth.MixingValveAuthClientCard", "false"));
        Assert.Contains("MixingValveAuthClientDoor\">Doors", noCards);
        Assert.DoesNotContain("MixingValveAuthClientCard\"", noCards);

        // Revoking all five permissions leaves no MixingValveAuth group and no list items at all.
        var none = await StartPageAsync(Site.MenuNames.Select(x => ("GrantedPermissions:" + x, "false")).ToArray());
        Assert.DoesNotContain("<b>MixingValveAuth</b>", none);
        Assert.DoesNotContain("<li>", none);
    }
}
