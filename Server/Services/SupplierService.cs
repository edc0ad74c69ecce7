/*
 * Reads suppliers untracked, by id or by text and product type, and saves a supplier with its
 * laying houses: each is written onto a tracked row through EntityWriter, all commit in one save,
 * and the supplier is reread with SupplierUtil.Includes.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Services;

public class SupplierService(AppDbContext db) : ISupplierService
{
    public Task<Supplier?> FindByIdAsync(Guid id, string[]? includes = null) =>
        db.Suppliers.AsNoTracking().WithIncludes(includes).FirstOrDefaultAsync(s => s.Id == id);

    public Task<List<Supplier>> GetAllAsync(SupplierFilter filter, string[]? includes = null)
    {
        var query = db.Suppliers.AsNoTracking().WithIncludes(includes);
        if (!string.IsNullOrWhiteSpace(filter.SearchText))
        {
            // Both sides are lowered, so " Farm " becomes "farm" and matches a name like "North
            // Farm".
            var text = filter.SearchText.Trim().ToLower();
            query = query.Where(s => s.Name.ToLower().Contains(text));
        }
        if (filter.ProductTypeIds is { Count: > 0 })
        {
            // Widened to Guid? to compare with the nullable ProductTypeId; any one listed type is
            // enough for a supplier to match.
            var ids = filter.ProductTypeIds.Select(i => (Guid?)i).ToList();
            query = query.Where(s => s.SupplierProductTypes.Any(p => ids.Contains(p.ProductTypeId)));
        }
        return query.ToListAsync();
    }

    /// <summary>Saves the supplier and adds or updates the laying houses it holds.</summary>
    public async Task<Supplier> SaveAsync(Supplier supplier)
    {
        var existing = supplier.Id is { } id ? await db.Suppliers.FirstOrDefaultAsync(s => s.Id == id) : null;
        var entity = EntityWriter.Write(db, supplier, existing);
        foreach (var house in supplier.SupplierLayingHouses)
        {
            var stored = house.Id is { } houseId ? await db.SupplierLayingHouses.FirstOrDefaultAsync(h => h.Id == houseId) : null;
            // EntityWriter has already given a new supplier its id, so each house gets its key
            // before the one save.
            EntityWriter.Write(db, house, stored).SupplierId = entity.Id;
        }
        await db.SaveChangesAsync();
        return (await FindByIdAsync(entity.Id!.Value, SupplierUtil.Includes))!;
    }
}
