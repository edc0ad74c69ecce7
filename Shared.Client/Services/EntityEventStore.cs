/*
 * Keeps typed handlers and, for an entity type name and id, builds an EntityChangedEvent carrying
 * that id for each matching handler and calls it.
 */
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>Raises the server's entity-changed messages to the handlers registered for EntityChangedEvent of that entity type.</summary>
public class EntityEventStore : IEntityEventStore
{
    /// <summary>
    /// Registered keeps the caller's delegate for UnregisterHandler to find; Handler casts the
    /// object event back to TEvent.
    /// </summary>
    private readonly List<(Type EventType, Delegate Registered, Action<object> Handler)> _handlers = [];

    public void RegisterHandler<TEvent>(Action<TEvent> handler) => _handlers.Add((typeof(TEvent), handler, e => handler((TEvent)e)));

    public void UnregisterHandler<TEvent>(Action<TEvent> handler) => _handlers.RemoveAll(h => h.Registered == (Delegate)handler);

    public void Raise(string entityTypeName, Guid entityId)
    {
        // A copy is iterated so handlers may register or unregister while the event is raised.
        foreach (var (eventType, _, handler) in _handlers.ToList())
        {
            if (!eventType.IsGenericType || eventType.GetGenericTypeDefinition() != typeof(EntityChangedEvent<,>)) continue;
            var typeArgs = eventType.GetGenericArguments();
            if (typeArgs[0].Name != entityTypeName || typeArgs[1] != typeof(Guid)) continue;
            var evt = Activator.CreateInstance(eventType)!;
            eventType.GetProperty(nameof(EntityChangedEvent<object, Guid>.EntityId))!.SetValue(evt, entityId);
            handler(evt);
        }
    }
}
