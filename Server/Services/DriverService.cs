/*
 * Returns all drivers untracked, sorted by name, with no filter applied and no related data
 * loaded.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class DriverService(AppDbContext db) : IDriverService
{
    public Task<List<Driver>> GetAllAsync() => db.Drivers.AsNoTracking().OrderBy(e => e.Name).ToListAsync();
}
