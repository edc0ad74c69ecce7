/*
 * Invoke resolves a call in steps. It finds the interface by name in ServiceSerializer's assembly,
 * then the method by name and argument count. It reads each argument as its parameter's type, then
 * takes the implementation from the service provider. Task results are awaited and their value is
 * serialized by the declared type; void and plain Task return an empty array.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Util;
using System.Reflection;

namespace Server.Hubs;

/// <summary>
/// Carries every service call: the client names a Shared.Interfaces interface and one of its
/// methods and sends each argument as MessagePack; the hub calls the server's implementation and
/// sends the result back the same way.
/// </summary>
public class ServiceHub(IServiceProvider services) : Hub
{
    public const string Path = "/hub";
    public const string EntityChanged = "EntityChanged";

    public override Task OnConnectedAsync()
    {
        // Empty when the query has no terminalId; null only when there is no HttpContext.
        Context.Items["TerminalId"] = Context.GetHttpContext()?.Request.Query["terminalId"].ToString();
        return base.OnConnectedAsync();
    }

    public async Task<byte[]> Invoke(string interfaceName, string methodName, byte[][] args)
    {
        var serviceType = typeof(ServiceSerializer).Assembly.GetType($"Shared.Interfaces.{interfaceName}")
            ?? throw new HubException($"Unknown service {interfaceName}.");
        // Overloads are told apart by parameter count only; among several with the same count, the
        // first one found is used.
        var method = serviceType.GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
            ?? throw new HubException($"Unknown method {interfaceName}.{methodName}.");
        var parameters = method.GetParameters();
        var values = new object?[args.Length];
        for (var i = 0; i < args.Length; i++)
            values[i] = ServiceSerializer.Deserialize(args[i], parameters[i].ParameterType);

        object? result;
        try
        {
            result = method.Invoke(services.GetRequiredService(serviceType), values);
        }
        catch (TargetInvocationException ex) when (ex.InnerException is not null)
        {
            // The client sees the service's own exception message, not the reflection wrapper.
            throw new HubException(ex.InnerException.Message);
        }
        if (result is Task task)
        {
            try { await task; }
            catch (Exception ex) { throw new HubException(ex.Message); }
            if (!method.ReturnType.IsGenericType) return [];
            // Result is read by reflection because the Task's generic type is only known at run
            // time.
            result = task.GetType().GetProperty(nameof(Task<object>.Result))!.GetValue(task);
            return ServiceSerializer.Serialize(result, method.ReturnType.GetGenericArguments()[0]);
        }
        return method.ReturnType == typeof(void) ? [] : ServiceSerializer.Serialize(result, method.ReturnType);
    }
}
