/*
 * Gives each entity's app service get, create and update over the shared DbContext, with
 * AutoMapper mapping between entities and DTOs. Rows are found through a property named Id read
 * with EF.Property, because TEntity is only known to be a class. Get projects inside the query,
 * while update loads the tracked entity, copies the input onto it and saves.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;

namespace Zalvotia.Ics.MixingValveAuth.Infos;

/// <summary>Get, create and update of one entity type, read as TDto.</summary>
public abstract class MixingValveAuthCrudAppService<TEntity, TDto, TCreateInput, TUpdateInput> : ITransientDependency
    where TEntity : class
{
    protected MixingValveAuthCrudAppService(MixingValveAuthDbContext dbContext, IMapper mapper)
    {
        DbContext = dbContext;
        Mapper = mapper;
    }

    protected MixingValveAuthDbContext DbContext { get; }

    protected IMapper Mapper { get; }

    /// <summary>
    /// SingleAsync throws when no row has the id.
    /// </summary>
    public Task<TDto> GetAsync(Guid id) => Mapper.ProjectTo<TDto>(DbContext.Set<TEntity>().Where(x => EF.Property<Guid>(x, "Id") == id)).SingleAsync();

    public async Task CreateAsync(TCreateInput input)
    {
        DbContext.Add(Mapper.Map<TEntity>(input));
        await DbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, TUpdateInput input)
    {
        // Like GetAsync, this throws for an unknown id, and the changes are written only by the
        // save below.
        Mapper.Map(input, await DbContext.Set<TEntity>().SingleAsync(x => EF.Property<Guid>(x, "Id") == id));
        await DbContext.SaveChangesAsync();
    }
}
