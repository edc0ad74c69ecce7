namespace Server.Client.Services;

/// <summary>Asks the server which version it runs (GET /api/version, plain text).</summary>
public class ApiReleaseService(HttpClient http)
{
    public async Task<Version> GetServerVersionAsync() => Version.Parse(await http.GetStringAsync("/api/version"));
}
