namespace Shared.Client.Interfaces;

/// <summary>The one connection to the server's hub that carries every service call.</summary>
public interface IApiClient
{
    bool IsConnected { get; }
    Guid? TerminalId { get; }
    string Domain { get; }
    int Port { get; }

    event Func<Task>? Connected;
    event Func<Task>? Disconnected;

    Task InitAsync(string host, int port, Guid? terminalId);
    Task<bool> TryConnectAsync(bool retry);
    Task DisconnectAsync();

    /// <summary>Calls a method of a Shared.Interfaces service on the server; arguments and result are MessagePack.</summary>
    Task<byte[]> InvokeAsync(string interfaceName, string methodName, byte[][] args);
}
