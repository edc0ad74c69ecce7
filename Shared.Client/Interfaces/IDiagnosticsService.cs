/*
 * An empty interface, implemented by the memberless DiagnosticsService.
 */
namespace Shared.Client.Interfaces;

public interface IDiagnosticsService
{
}
