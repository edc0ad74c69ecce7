/*
 * LoadAsync works through the include paths grouped by their first segment. For each group it
 * reads the foreign key values from the items by reflection and calls LoadSetAsync for the
 * navigation's runtime type, which runs one untracked query. It then assigns the loaded entities
 * back onto the items. The DbContext is the only shared state, and the calls run one after
 * another.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;

namespace Shared.DB.Util;

/// <summary>
/// Fills navigation paths ("Lot", "Lot.LotType") on objects EF does not track: the first segment
/// is loaded by the object's "{Name}Id" property, the rest through Include on that query.
/// </summary>
public static class EfNoTrackingGraphLoader
{
    public static async Task LoadAsync<T>(DbContext context, IList<T> items, IEnumerable<string> includes, CancellationToken token)
    {
        // An empty list returns before any reflection or query runs.
        if (items.Count == 0) return;
        // "Lot" and "Lot.LotType" fall into one group, so Lot is queried once with LotType
        // included.
        foreach (var group in includes.GroupBy(i => i.Split('.')[0]))
        {
            var nav = typeof(T).GetProperty(group.Key)!;
            var fk = typeof(T).GetProperty(group.Key + "Id")!;
            // Null keys are dropped and duplicates removed, so each entity is requested once; a
            // group with no keys issues no query.
            var ids = items.Select(i => (Guid?)fk.GetValue(i)).Where(id => id.HasValue).Select(id => id!.Value).Distinct().ToList();
            if (ids.Count == 0) continue;
            // The first segment is stripped: "Lot.LotType" becomes "LotType", and a bare "Lot"
            // adds no include.
            var subIncludes = group.Where(i => i.Contains('.')).Select(i => i[(i.IndexOf('.') + 1)..]).ToArray();
            // The entity type is only known at runtime, so the generic loader is closed over the
            // navigation's property type by reflection.
            var load = typeof(EfNoTrackingGraphLoader).GetMethod(nameof(LoadSetAsync), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(nav.PropertyType);
            var byId = await (Task<Dictionary<Guid, object>>)load.Invoke(null, [context, ids, subIncludes, token])!;
            // Items whose key matched no row keep their navigation value unchanged.
            foreach (var item in items)
                if (fk.GetValue(item) is Guid id && byId.TryGetValue(id, out var entity))
                    nav.SetValue(item, entity);
        }
    }

    private static async Task<Dictionary<Guid, object>> LoadSetAsync<TEntity>(DbContext context, List<Guid> ids, string[] includes, CancellationToken token)
        where TEntity : class
    {
        // The ids are lifted to Guid? so Contains compares values of the same type that
        // EF.Property reads.
        var keys = ids.Select(id => (Guid?)id).ToList();
        // Identity resolution makes a row reached through several includes come back as one
        // instance, without tracking.
        var query = context.Set<TEntity>().AsNoTrackingWithIdentityResolution()
            .Where(e => keys.Contains(EF.Property<Guid?>(e, "Id")));
        foreach (var include in includes)
            query = query.Include(include);
        var list = await query.ToListAsync(token);
        var idProperty = typeof(TEntity).GetProperty("Id")!;
        return list.ToDictionary(e => (Guid)idProperty.GetValue(e)!, e => (object)e);
    }
}
