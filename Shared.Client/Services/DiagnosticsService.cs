/*
 * Has no members; it is registered as the singleton behind IDiagnosticsService.
 */
using Shared.Client.Interfaces;

namespace Shared.Client.Services;

public class DiagnosticsService : IDiagnosticsService
{
}
