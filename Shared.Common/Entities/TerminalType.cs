/*
 * Terminal type with a Code that starts as an empty string.
 */
namespace Shared.Common.Entities;

public class TerminalType
{
    public Guid? Id { get; set; }
    public string Code { get; set; } = string.Empty;
}
