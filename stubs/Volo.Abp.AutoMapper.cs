// Stand-in for ABP's Volo.Abp.AutoMapper package, which no registry here serves: AutoMapper does the mapping.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(Assembly Assembly, bool Validate)> Maps { get; } = [];

        public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
    }

    /// <summary>One mapper holds the profiles of every added assembly; those added with validate are checked at start.</summary>
    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var maps = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps;
                foreach (var map in maps.Where(x => x.Validate))
                {
                    new MapperConfiguration(x => x.AddMaps(map.Assembly)).AssertConfigurationIsValid();
                }
                return new MapperConfiguration(x => x.AddMaps(maps.Select(map => map.Assembly))).CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        /// <summary>The mapper that page models whose ObjectMapperContext is TContext get.</summary>
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddKeyedTransient(typeof(TContext), (serviceProvider, _) => serviceProvider.GetRequiredService<IMapper>());
    }
}
