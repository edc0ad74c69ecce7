using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>The terminal the scan-terminal app works as.</summary>
public class TerminalModel(Terminal terminal)
{
    public Terminal Terminal { get; } = terminal;

    public Guid? Id => Terminal.Id;
    public Series? Series => Terminal.Series;
}
