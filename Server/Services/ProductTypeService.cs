/*
 * Returns all product types untracked, ordered by code, without loading any related entities
 * alongside them.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class ProductTypeService(AppDbContext db) : IProductTypeService
{
    public Task<List<ProductType>> GetAllAsync() => db.ProductTypes.AsNoTracking().OrderBy(e => e.Code).ToListAsync();
}
