/*
 * SavingChangesAsync records the type name and Guid Id of each added, modified or deleted entry.
 * SavedChangesAsync sends them to all clients after the save completes, then clears the list. Only
 * the async save path runs these overrides.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Server.Hubs;

/// <summary>
/// Notes which entities a save adds, changes or deletes, and after the save tells every client
/// their type name and id.
/// </summary>
public class EntityChangedInterceptor(IHubContext<ServiceHub> hub) : SaveChangesInterceptor
{
    /// <summary>
    /// Kept on this instance between the two calls that belong to one save.
    /// </summary>
    private List<(string Type, Guid Id)> _pending = [];

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
    {
        // Captured before saving because the save resets entry states afterwards; entries without
        // an Id property, or whose Id is not a Guid, are skipped.
        _pending = eventData.Context!.ChangeTracker.Entries()
            .Where(e => e.State is EntityState.Added or EntityState.Modified or EntityState.Deleted)
            .Select(e => (e.Metadata.ClrType.Name, e.Metadata.FindProperty("Id") is { } id ? e.Property(id.Name).CurrentValue as Guid? : null))
            .Where(e => e.Item2.HasValue)
            .Select(e => (e.Name, e.Item2!.Value))
            .ToList();
        return base.SavingChangesAsync(eventData, result, cancellationToken);
    }

    public override async ValueTask<int> SavedChangesAsync(SaveChangesCompletedEventData eventData, int result, CancellationToken cancellationToken = default)
    {
        // One message per entity, each awaited in turn before the next is sent.
        foreach (var (type, id) in _pending)
            await hub.Clients.All.SendAsync(ServiceHub.EntityChanged, type, id, cancellationToken);
        // Cleared so a later save on this instance does not resend these.
        _pending = [];
        return await base.SavedChangesAsync(eventData, result, cancellationToken);
    }
}
