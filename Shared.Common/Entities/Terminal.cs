/*
 * Terminal with a name, a code, an optional type and an optional series.
 */
namespace Shared.Common.Entities;

public class Terminal
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public TerminalType? TerminalType { get; set; }
    public Series? Series { get; set; }
    public string Code { get; set; } = string.Empty;
}
