/*
 * Unit with a name and a decimal Factor that is zero until set.
 */
namespace Shared.Common.Entities;

public class UOM
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public decimal Factor { get; set; }
}
