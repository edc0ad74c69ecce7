using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;

namespace Tests.Server;

/// <summary>The real server on Kestrel (127.0.0.1, a free port) over a temp SQLite file that it migrates, loaded with Server/sample-data.sql.</summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"server-tests-{Guid.NewGuid():N}.db");
    private WebApplicationFactory<Program> _factory = null!;
    private readonly List<ApiClient> _clients = [];

    public Uri Address { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
            b.UseSetting("ConnectionStrings:App", $"Data Source={_path};Pooling=False").UseSetting("Database:Provider", "Sqlite")
                // A free port chosen at bind: UseKestrel(0) sets it only after the app may have bound the default 5000.
                .UseSetting("urls", "http://127.0.0.1:0"));
        _factory.UseKestrel();
        _factory.StartServer();
        Address = new Uri(_factory.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First());

        await ExecuteAsync(await File.ReadAllTextAsync(Path.Combine(AppContext.BaseDirectory, "sample-data.sql")));
    }

    /// <summary>Runs SQL on the server's database, its values given as $name parameters.</summary>
    public async Task ExecuteAsync(string sql, params (string Name, object Value)[] parameters)
    {
        await using var connection = new SqliteConnection($"Data Source={_path};Pooling=False");
        await connection.OpenAsync();
        await using var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        await command.ExecuteNonQueryAsync();
    }

    /// <summary>A connected client, as the scan terminal makes it.</summary>
    public async Task<(ApiClient Api, EntityEventStore Events)> ConnectAsync()
    {
        var events = new EntityEventStore();
        var api = new ApiClient(events);
        _clients.Add(api);
        await api.InitAsync(Address.Host, Address.Port, null);
        Assert.True(await api.TryConnectAsync(false));
        return (api, events);
    }

    public async Task DisposeAsync()
    {
        foreach (var client in _clients) await client.DisconnectAsync();
        await _factory.DisposeAsync();
        File.Delete(_path);
    }
}
