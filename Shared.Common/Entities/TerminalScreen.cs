/*
 * Entity holding only a nullable Guid Id, unset by default.
 */
namespace Shared.Common.Entities;

public class TerminalScreen
{
    public Guid? Id { get; set; }
}
