/*
 * Vehicle entity with a Model string initialised to empty.
 */
namespace Shared.Common.Entities;

public class Vehicle
{
    public Guid? Id { get; set; }
    public string Model { get; set; } = string.Empty;
}
