using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;
using Server.Client;
using Server.Client.Services;
using Shared.Client.Services;

// Starts the WebAssembly client: it mounts App and HeadOutlet, registers the HTTP, MudBlazor,
// local storage, layout, version and shared client services, then runs the host.
var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

// Based on the host address, so ApiReleaseService's relative /api/version reaches the server that
// served the client.
builder.Services.AddScoped(_ => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddMudServices();
builder.Services.AddBlazoredLocalStorage();
builder.Services.AddSingleton<LayoutService>();
builder.Services.AddScoped<ApiReleaseService>();
builder.Services.AddSharedClientServices();

await builder.Build().RunAsync();
