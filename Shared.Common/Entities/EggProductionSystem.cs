/*
 * Production system with a name and an integer Code, zero by default.
 */
namespace Shared.Common.Entities;

public class EggProductionSystem
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int Code { get; set; }
}
