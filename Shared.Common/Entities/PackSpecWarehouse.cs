/*
 * Links a PackSpec to a Location; both references are optional.
 */
namespace Shared.Common.Entities;

public class PackSpecWarehouse
{
    public Guid? Id { get; set; }
    public PackSpec? PackSpec { get; set; }
    public Location? Location { get; set; }
}
