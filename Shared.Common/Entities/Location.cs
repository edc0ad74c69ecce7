/*
 * Location that sits in a tree through Parent and ParentId, with a type and storage and virtual
 * flags; InTransitId is a fixed id shared by every instance.
 */
namespace Shared.Common.Entities;

public class Location
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public Location? Parent { get; set; }
    public Guid? ParentId { get; set; }
    public bool CanStoreFinishedProducts { get; set; }
    public static readonly Guid InTransitId = new("7c3e5a90-2b4d-4f61-9a8e-1d5f0c6b3e27");
    public bool IsVirtual { get; set; }
    public LocationType? Type { get; set; }
}
