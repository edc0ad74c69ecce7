using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class EggProductionSystemService(AppDbContext db) : IEggProductionSystemService
{
    /// <summary>All systems; the table keeps no deleted flag, so includeDeleted changes nothing.</summary>
    public Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) =>
        db.EggProductionSystems.AsNoTracking().WithIncludes(includes).OrderBy(e => e.Code).ToListAsync();
}
