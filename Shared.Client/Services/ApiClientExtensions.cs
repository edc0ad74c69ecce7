using Shared.Client.Interfaces;
using Shared.Common.Util;

namespace Shared.Client.Services;

/// <summary>What the forwarding clients use: each argument and the result go as MessagePack of their declared type.</summary>
public static class ApiClientExtensions
{
    public static byte[] Arg<T>(T value) => ServiceSerializer.Serialize(value, typeof(T));

    public static async Task<T> CallAsync<T>(this IApiClient api, string interfaceName, string methodName, params byte[][] args) =>
        (T)ServiceSerializer.Deserialize(await api.InvokeAsync(interfaceName, methodName, args), typeof(T))!;

    public static Task CallAsync(this IApiClient api, string interfaceName, string methodName, params byte[][] args) =>
        api.InvokeAsync(interfaceName, methodName, args);
}
