/*
 * Location type whose HasStock flag is false until it is set.
 */
namespace Shared.Common.Entities;

public class LocationType
{
    public Guid? Id { get; set; }
    public bool HasStock { get; set; }
}
