namespace Shared.Client.Interfaces;

public interface IAppHelperService
{
    /// <summary>This build's version.</summary>
    Version RuntimeVersion { get; }
}
