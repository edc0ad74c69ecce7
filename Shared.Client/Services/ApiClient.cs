/*
 * Keeps a single SignalR connection per terminal and routes every service call over it. InitAsync
 * builds the connection and wires its events, TryConnectAsync starts it, and a background loop
 * retries failed first starts while SignalR's own reconnect covers later drops. Connected and
 * Disconnected are raised from both paths, and server "EntityChanged" messages go to the entity
 * event store.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Client.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// One SignalR connection to the server's hub (path /hub), with the terminal's id in the query.
/// A dropped connection is retried until it comes back; Connected and Disconnected follow it.
/// </summary>
public class ApiClient(EntityEventStore eventStore) : IApiClient
{
    private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(3);
    private HubConnection? _connection;
    private bool _retrying;

    public bool IsConnected => _connection?.State == HubConnectionState.Connected;
    public Guid? TerminalId { get; private set; }
    public string Domain { get; private set; } = string.Empty;
    public int Port { get; private set; }

    public event Func<Task>? Connected;
    public event Func<Task>? Disconnected;

    public async Task InitAsync(string host, int port, Guid? terminalId)
    {
        // A repeated InitAsync disposes the previous connection before building its replacement; a
        // running retry loop sees the swap and stops.
        if (_connection != null)
            await _connection.DisposeAsync();
        Domain = host;
        Port = port;
        TerminalId = terminalId;
        // Only host and port are given: port 443 means the page came over https.
        var scheme = port == 443 ? "https" : "http";
        // A null terminalId leaves the query value empty.
        var connection = new HubConnectionBuilder()
            .WithUrl($"{scheme}://{host}:{port}/hub?terminalId={terminalId}")
            .WithAutomaticReconnect(new RetryForever())
            .Build();
        connection.On<string, Guid>("EntityChanged", eventStore.Raise);
        connection.Reconnecting += _ => RaiseAsync(Disconnected);
        connection.Reconnected += _ => RaiseAsync(Connected);
        connection.Closed += _ => RaiseAsync(Disconnected);
        _connection = connection;
    }

    /// <summary>Starts the connection; when that fails and retry is set, keeps trying in the background and raises Connected once it is up.</summary>
    public async Task<bool> TryConnectAsync(bool retry)
    {
        if (_connection == null) return false;
        if (IsConnected) return true;
        if (await StartAsync()) return true;
        // _retrying stops a second call from starting a second loop; the loop is not awaited, so
        // the caller gets false at once.
        if (retry && !_retrying)
            _ = RetryAsync(_connection);
        return false;
    }

    public async Task DisconnectAsync()
    {
        if (_connection != null)
            await _connection.StopAsync();
    }

    public Task<byte[]> InvokeAsync(string interfaceName, string methodName, byte[][] args) =>
        (_connection ?? throw new InvalidOperationException("Sem ligação ao servidor.")).InvokeAsync<byte[]>("Invoke", interfaceName, methodName, args);

    private async Task<bool> StartAsync()
    {
        try
        {
            // Only a Disconnected connection can be started; while it is connecting or
            // reconnecting the start is skipped and the IsConnected check decides.
            if (_connection!.State == HubConnectionState.Disconnected)
                await _connection.StartAsync();
        }
        catch (Exception ex)
        {
            Console.WriteLine($"ApiClient: {ex.Message}");
            return false;
        }
        if (!IsConnected) return false;
        await RaiseAsync(Connected);
        return true;
    }

    private async Task RetryAsync(HubConnection connection)
    {
        _retrying = true;
        try
        {
            // After InitAsync points at a new host, the old loop exits within one delay of 3
            // seconds.
            while (connection == _connection && !IsConnected)
            {
                await Task.Delay(RetryDelay);
                if (connection == _connection && await StartAsync()) break;
            }
        }
        finally
        {
            // Cleared in finally, so a later TryConnectAsync(true) can start a fresh loop even if
            // a start threw.
            _retrying = false;
        }
    }

    private static async Task RaiseAsync(Func<Task>? handlers)
    {
        if (handlers == null) return;
        // Handlers run one at a time, each awaited; one that throws stops the rest.
        foreach (Func<Task> handler in handlers.GetInvocationList())
            await handler();
    }

    private sealed class RetryForever : IRetryPolicy
    {
        /// <summary>
        /// Never returns null, so SignalR's automatic reconnect keeps retrying every 3 seconds
        /// without limit.
        /// </summary>
        public TimeSpan? NextRetryDelay(RetryContext retryContext) => RetryDelay;
    }
}
