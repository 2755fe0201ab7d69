// Stand-in for ABP's Volo.Abp.UI.Navigation package, which no registry here serves. IsGrantedAsync stands in for
// sign-in and permissions: granted are the names set to true under GrantedPermissions in configuration.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = [];
}

/// <summary>
/// ABP's version rejects a null or blank name or display name, while this stub accepts any.
/// </summary>
public class ApplicationMenuItem(string name, string displayName, string url = null)
{
    public string Name => name;

    public string DisplayName => displayName;

    public string Url => url;

    public List<ApplicationMenuItem> Items { get; } = [];

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu => menu;

    public IStringLocalizer GetLocalizer<TResource>() => serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();

    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult(serviceProvider.GetRequiredService<IConfiguration>().GetValue<bool>("GrantedPermissions:" + name));
}

/// <summary>Builds a menu by running the registered contributors.</summary>
public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
{
    /// <summary>
    /// ABP's MenuManager then orders the items and drops empty ones, while this stub returns the
    /// menu as the contributors left it.
    /// </summary>
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors) await contributor.ConfigureMenuAsync(context);
        return context.Menu;
    }
}
