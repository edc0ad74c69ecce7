/*
 * Returns every handling unit type untracked and ordered by code; no related entities are loaded
 * with them.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class HandlingUnitTypeService(AppDbContext db) : IHandlingUnitTypeService
{
    public Task<List<HandlingUnitType>> GetAllAsync() => db.HandlingUnitTypes.AsNoTracking().OrderBy(e => e.Code).ToListAsync();
}
