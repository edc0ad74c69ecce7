/*
 * Returns every series untracked, sorted by code, with no filter applied and no related data
 * loaded.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class SeriesService(AppDbContext db) : ISeriesService
{
    public Task<List<Series>> GetAllAsync() => db.Series.AsNoTracking().OrderBy(e => e.Code).ToListAsync();
}
