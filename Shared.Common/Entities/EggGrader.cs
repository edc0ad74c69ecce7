/*
 * Grader with a name and an optional virtual location reference.
 */
namespace Shared.Common.Entities;

public class EggGrader
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public Location? VirtualLocation { get; set; }
}
