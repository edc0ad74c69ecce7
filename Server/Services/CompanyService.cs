using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class CompanyService(AppDbContext db) : ICompanyService
{
    /// <summary>The one company row; an empty company while none is stored.</summary>
    public async Task<Company> GetAsync() => await db.Companies.AsNoTracking().FirstOrDefaultAsync() ?? new Company();
}
