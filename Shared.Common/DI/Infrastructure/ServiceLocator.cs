namespace Shared.DI.Infrastructure;

/// <summary>Static access to the host's service provider, which the host sets at start.</summary>
public static class ServiceLocator
{
    public static IServiceProvider ServiceProvider { get; set; } = null!;

    public static T GetRequiredService<T>() where T : notnull =>
        (T)(ServiceProvider.GetService(typeof(T))
            ?? throw new InvalidOperationException($"No service for type '{typeof(T)}' has been registered."));
}
