using Microsoft.EntityFrameworkCore;

namespace Server.Services;

/// <summary>
/// Writes one entity of a detached graph from the wire: its scalar values go onto a tracked
/// entity (a new one when there is none yet) and each reference navigation only sets its foreign
/// key from the referenced Id. Referenced objects are never attached, so shared reference entities
/// (products, locations, units…) are neither inserted nor updated. A null navigation leaves the
/// stored key as it is: the client often loads a document without some of its references.
/// </summary>
internal static class EntityWriter
{
    public static T Write<T>(DbContext db, T incoming, T? existing) where T : class, new()
    {
        var entity = existing ?? new T();
        var entry = db.Entry(entity);
        entry.CurrentValues.SetValues(incoming);
        if (existing == null)
        {
            var key = entry.Metadata.FindPrimaryKey()!.Properties[0];
            entry.Property(key.Name).CurrentValue ??= Guid.NewGuid();
            entry.State = EntityState.Added;
        }
        foreach (var nav in entry.Metadata.GetNavigations().Where(n => !n.IsCollection && n.IsOnDependent))
            if (nav.PropertyInfo!.GetValue(incoming) is { } target && IdOf(target) is Guid id)
                entry.Property(nav.ForeignKey.Properties[0].Name).CurrentValue = id;
        return entity;
    }

    public static Guid? IdOf(object entity) => (Guid?)entity.GetType().GetProperty("Id")!.GetValue(entity);
}
