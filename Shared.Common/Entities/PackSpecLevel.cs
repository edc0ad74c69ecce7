/*
 * One numbered level of a PackSpec; LevelNumber is zero until set.
 */
namespace Shared.Common.Entities;

public class PackSpecLevel
{
    public Guid? Id { get; set; }
    public PackSpec? PackSpec { get; set; }
    public int LevelNumber { get; set; }
}
