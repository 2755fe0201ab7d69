/*
 * Adds a MixingValveAuth group to the main menu, with entries for the home page, records, clients,
 * client doors and client cards. An entry is added only when the current user holds the permission
 * whose name equals that entry's menu name. Entries appear in the order they are checked.
 */
using System.Threading.Tasks;
using Volo.Abp.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.MixingValveAuth.Localization;

namespace Zalvotia.Ics.MixingValveAuth.Web.Menus;

public class MixingValveAuthMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Menus other than the main menu are left untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<MixingValveAuthResource>();

        // The group's name is the prefix shared by every entry name, and its label comes from the
        // module's localization resource.
        var group = new ApplicationMenuItem(
            MixingValveAuthMenus.Prefix,
            displayName: l["Menu:MixingValveAuth"]
        );


        if (await context.IsGrantedAsync(MixingValveAuthMenus.Home))
        {
            group.AddItem(new ApplicationMenuItem(
                MixingValveAuthMenus.Home,
                l["Menu:Home"],
                url: "/MixingValveAuth/Home"
            ));
        }

        if (await context.IsGrantedAsync(MixingValveAuthMenus.MixingValveAuthRecord))
        {
            group.AddItem(new ApplicationMenuItem(
                MixingValveAuthMenus.MixingValveAuthRecord,
                l["Menu:MixingValveAuthRecord"],
                url: "/MixingValveAuth/Records/MixingValveAuthRecord"
            ));
        }

        if (await context.IsGrantedAsync(MixingValveAuthMenus.MixingValveAuthClient))
        {
            group.AddItem(new ApplicationMenuItem(
                MixingValveAuthMenus.MixingValveAuthClient,
                l["Menu:MixingValveAuthClient"],
                url: "/MixingValveAuth/Infos/MixingValveAuthClient"
            ));
        }

        if (await context.IsGrantedAsync(MixingValveAuthMenus.MixingValveAuthClientDoor))
        {
            group.AddItem(new ApplicationMenuItem(
                MixingValveAuthMenus.MixingValveAuthClientDoor,
                l["Menu:MixingValveAuthClientDoor"],
                url: "/MixingValveAuth/Infos/MixingValveAuthClientDoor"
            ));
        }

        if (await context.IsGrantedAsync(MixingValveAuthMenus.MixingValveAuthClientCard))
        {
            group.AddItem(new ApplicationMenuItem(
                MixingValveAuthMenus.MixingValveAuthClientCard,
                l["Menu:MixingValveAuthClientCard"],
                url: "/MixingValveAuth/Infos/MixingValveAuthClientCard"
            ));
        }



        // The group is attached only when at least one permission check passed, so a user with
        // none of these permissions sees no empty group.
        if(group.Items.Count > 0) context.Menu.AddItem(group);
    }
}
