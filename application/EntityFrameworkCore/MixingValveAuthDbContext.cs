/*
 * Exposes the four tables that the app services query and change: clients, their doors, the cards
 * per door and the command records. Each property calls Set on every access, so nothing is held
 * here.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MixingValveAuth.Infos;

namespace Zalvotia.Ics.MixingValveAuth.EntityFrameworkCore;

public class MixingValveAuthDbContext(DbContextOptions<MixingValveAuthDbContext> options) : DbContext(options)
{
    public DbSet<MixingValveAuthClient> Clients => Set<MixingValveAuthClient>();
    public DbSet<MixingValveAuthClientDoor> Doors => Set<MixingValveAuthClientDoor>();
    public DbSet<MixingValveAuthClientCard> Cards => Set<MixingValveAuthClientCard>();
    public DbSet<MixingValveAuthRecord> Records => Set<MixingValveAuthRecord>();
}
