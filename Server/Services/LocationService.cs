/*
 * Lists locations untracked, optionally narrowed to one parent and by whether their type holds
 * stock, sorted by name.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class LocationService(AppDbContext db) : ILocationService
{
    public Task<List<Location>> GetAllAsync(LocationFilter filter, string[]? includes = null)
    {
        var query = db.Locations.AsNoTrackingWithIdentityResolution().WithIncludes(includes);
        if (filter.ParentId.HasValue)
            query = query.Where(l => l.ParentId == filter.ParentId);
        // A location with no type counts as holding no stock, so HasStock false also returns
        // untyped locations.
        if (filter.HasStock.HasValue)
            query = query.Where(l => (l.Type != null && l.Type.HasStock) == filter.HasStock.Value);
        return query.OrderBy(l => l.Name).ToListAsync();
    }
}
