using System.Text.Json;
using AngleSharp.Dom;
using Blazored.LocalStorage;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using Server.Client;
using Server.Client.Layout;
using Server.Client.Services;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Events;
using Shared.Events.Interfaces;
using Tests.Server;

namespace Tests.Pages;

/// <summary>
/// The scan-terminal app in bUnit with the services Server.Client/Program.cs registers; its page address is on the
/// test server, so the layout's real ApiClient connects there. JS runs loose; local storage answers "terminalId".
/// </summary>
public sealed class TerminalApp : BunitContext
{
    public static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
    public static readonly Guid Terminal = new("A2000000-0000-4000-8000-000000000001");

    public IRenderedComponent<App> Cut { get; }

    public TerminalApp(ServerFixture server, string path, Guid? storedTerminal = null)
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        JSInterop.Setup<string?>("localStorage.getItem", "terminalId").SetResult(storedTerminal == null ? null : JsonSerializer.Serialize(storedTerminal));
        Services.AddSingleton<NavigationManager>(new Navigation(server.Address, path));
        Services.AddScoped(_ => new HttpClient { BaseAddress = server.Address });
        Services.AddMudServices();
        Services.AddBlazoredLocalStorage();
        Services.AddSingleton<LayoutService>();
        Services.AddScoped<ApiReleaseService>();
        Services.AddSharedClientServices();
        Cut = Render<App>();
    }

    public string Uri => Services.GetRequiredService<NavigationManager>().Uri;
    public string Markup => Cut.Markup;

    public void WaitFor(Action assertion) => Cut.WaitForAssertion(assertion, Wait);

    /// <summary>
    /// Once there, clicks the first element of the selector holding the text (or the first of <paramref name="inner"/> inside
    /// it), found and clicked in one go on the renderer's thread; the handler is not awaited, as it may wait for a dialog.
    /// </summary>
    public Task Click(string selector, string text = "", string? inner = null) => Click(selector, e => e.TextContent.Contains(text), inner);

    public Task Click(string selector, Func<IElement, bool> where, string? inner = null)
    {
        IElement? Find() => Cut.FindAll(selector).Where(where).Select(e => inner == null ? e : e.QuerySelector(inner)).FirstOrDefault();
        WaitFor(() => Assert.NotNull(Find()));
        return Cut.InvokeAsync(() => { _ = Find()!.ClickAsync(new MouseEventArgs()); });
    }

    /// <summary>Once there, types a value into the input under a dialog's field label.</summary>
    public Task Change(string label, object value)
    {
        IElement? Find() => Cut.FindAll(".mud-dialog .mud-grid-item").FirstOrDefault(e => e.TextContent.Contains(label))?.QuerySelector("input");
        WaitFor(() => Assert.NotNull(Find()));
        return Cut.InvokeAsync(() => Find()!.ChangeAsync(new ChangeEventArgs { Value = value }));
    }

    /// <summary>Completes when the server next reports a saved <typeparamref name="T"/>.</summary>
    public Task Saved<T>()
    {
        var saved = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Services.GetRequiredService<IEntityEventStore>().RegisterHandler<EntityChangedEvent<T, Guid>>(_ => saved.TrySetResult());
        return saved.Task.WaitAsync(Wait);
    }

    /// <summary>The text of the first element of the selector, its white space collapsed.</summary>
    public string Text(string selector) => System.Text.RegularExpressions.Regex.Replace(Cut.Find(selector).TextContent, @"\s+", " ").Trim();

    public bool IsDisabled(string buttonText) => Cut.FindAll("button").Single(b => b.TextContent == buttonText).HasAttribute("disabled");

    /// <summary>A scanner's Enter, as the globalKeyListener hands it to the layout.</summary>
    public Task Scan(string text) => Cut.InvokeAsync(() => Cut.FindComponent<MainLayout>().Instance.OnGlobalEnter(text));

    protected override async ValueTask DisposeAsyncCore()
    {
        await Services.GetRequiredService<IApiClient>().DisconnectAsync();
        await base.DisposeAsyncCore();
    }

    /// <summary>The browser's address bar: base /scan-terminal/ on the server's host and port.</summary>
    private sealed class Navigation : NavigationManager
    {
        public Navigation(Uri server, string path) => Initialize($"{server}scan-terminal/", $"{server}scan-terminal/{path}");

        protected override void NavigateToCore(string uri, NavigationOptions options)
        {
            Uri = ToAbsoluteUri(uri).ToString();
            NotifyLocationChanged(false);
        }
    }
}
