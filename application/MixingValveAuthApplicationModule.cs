/*
 * Wires the database and the maps into the app services when modules are configured, then prepares
 * the database once the application starts.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;

namespace Zalvotia.Ics.MixingValveAuth;

/// <summary>
/// The app services over a SQLite database, whose connection string is ConnectionStrings:Default; its schema is
/// created at start.
/// </summary>
[DependsOn(typeof(MixingValveAuthApplicationContractsModule), typeof(AbpAutoMapperModule))]
public class MixingValveAuthApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The connection string is read when a DbContext is built, from the provider's
        // IConfiguration, so configuration that the host replaces, as the tests do, takes effect.
        context.Services.AddDbContext<MixingValveAuthDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        // AddMaps picks up the Profile classes in this assembly, including the entity and DTO
        // profile.
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<MixingValveAuthApplicationModule>());
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The DbContext is registered as scoped, so a scope is created to resolve it outside any
        // request and is disposed afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated leaves a database that already has tables as it is, even if the model has
        // changed since.
        scope.ServiceProvider.GetRequiredService<MixingValveAuthDbContext>().Database.EnsureCreated();
    }
}
