/*
 * Gives the entry assembly's version, or 0.0 when none can be read.
 */
using System.Reflection;
using Shared.Client.Interfaces;

namespace Shared.Client.Services;

public class AppHelperService : IAppHelperService
{
    public Version RuntimeVersion { get; } = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version();
}
