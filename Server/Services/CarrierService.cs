/*
 * Returns every carrier, untracked and sorted by name, for ICarrierService calls through the hub.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class CarrierService(AppDbContext db) : ICarrierService
{
    public Task<List<Carrier>> GetAllAsync() => db.Carriers.AsNoTracking().OrderBy(e => e.Name).ToListAsync();
}
