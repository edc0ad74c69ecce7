/*
 * Generic event whose required EntityId must be set when it is created.
 */
namespace Shared.Events;

public class EntityChangedEvent<TEntity, TKey>
{
    public required TKey EntityId { get; init; }
}
