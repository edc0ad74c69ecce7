namespace Server;

/// <summary>The server's implementations of the Shared.Interfaces services and the repositories.</summary>
public static class ServiceRegistration
{
    public static IServiceCollection AddServerServices(this IServiceCollection services)
    {
        return services;
    }
}
