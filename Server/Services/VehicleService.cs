/*
 * Returns all vehicles untracked, ordered by model, with no filter applied and no related data
 * loaded.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class VehicleService(AppDbContext db) : IVehicleService
{
    public Task<List<Vehicle>> GetAllAsync() => db.Vehicles.AsNoTracking().OrderBy(e => e.Model).ToListAsync();
}
