/*
 * Carrier entity with a nullable Id and a Name initialised to empty.
 */
namespace Shared.Common.Entities;

public class Carrier
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
