/*
 * Runs the terminal app in bUnit against the test server to check terminal selection and the
 * document list. The first test picks a terminal with none stored, checks what was written to
 * local storage, and starts a second app with that terminal stored. The others save documents
 * through Sample and check the list's order, its live update from the server's change event, the
 * history tab, and how a scanned barcode is handled, including that the list's Document change
 * handler is removed after navigating away.
 */
using System.Reflection;
using System.Text.Json;
using Bunit;
using MudBlazor;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Events;
using Tests.Server;

namespace Tests.Pages;

/// <summary>The terminal and the document list through the real layout and document list against the test server.</summary>
public class TerminalAndListTests(ServerFixture server) : IClassFixture<ServerFixture>
{
    [Fact]
    public async Task PickedTerminalIsStoredAndReusedOnTheNextStart()
    {
        string stored;
        // The first app has no stored terminal, so the picker shows; it is disposed before the
        // second app starts.
        await using (var first = new TerminalApp(server, ""))
        {
            first.WaitFor(() => Assert.Contains("Selecionar Terminal", first.Markup));
            await first.Click(".mud-list-item", "Terminal 1");
            first.WaitFor(() => Assert.Contains("Documentos", first.Markup));
            var set = Assert.Single(first.JSInterop.Invocations["localStorage.setItem"]);
            Assert.Equal("terminalId", set.Arguments[0]);
            stored = (string)set.Arguments[1]!;
        }
        // The stored value is the JSON of the picked terminal's Guid.
        Assert.Equal(TerminalApp.Terminal, JsonSerializer.Deserialize<Guid>(stored));

        await using var next = new TerminalApp(server, "", TerminalApp.Terminal);
        next.WaitFor(() => Assert.Contains("Expedição", next.Markup));
        Assert.DoesNotContain("Selecionar Terminal", next.Markup);
        // A terminal read from storage is not written back.
        Assert.Empty(next.JSInterop.Invocations["localStorage.setItem"]);
    }

    /// <summary>
    /// Bold texts of the list's cards, which the tests compare with document barcodes.
    /// </summary>
    private static List<string> Cards(TerminalApp app) => app.Cut.FindAll(".mud-grid .mud-paper b").Select(b => b.TextContent).ToList();

    [Fact]
    public async Task ListShowsOpenDocumentsNewestFirstRefreshedAndTodaysOthersInHistory()
    {
        var older = await Sample.SaveAsync(server, Sample.New(Sample.Rm));
        var newer = await Sample.SaveAsync(server, Sample.New(Sample.Rm));
        // Saved with the confirmed status, so it belongs in the history tab and not among the open
        // documents.
        var confirmed = await Sample.SaveAsync(server, Sample.New(Sample.Rm, Sample.Confirmed));

        await using var app = new TerminalApp(server, "Documents/RM", TerminalApp.Terminal);
        // Any the other test saved are older; RM-PDA1-000001 of the sample data is confirmed but dated yesterday: in neither tab.
        app.WaitFor(() => Assert.Equal([newer, older], Cards(app).Take(2)));
        Assert.DoesNotContain("RM-PDA1-000001", Cards(app));
        // Another terminal's save reaches the list through the server's change event.
        var other = await Sample.SaveAsync(server, Sample.New(Sample.Rm));
        // The new document shows at the top without reloading the page.
        app.WaitFor(() => Assert.Equal([other, newer, older], Cards(app).Take(3)));
        await app.Click(".mud-tab", "Histórico");
        // History must hold exactly the confirmed document saved above.
        app.WaitFor(() => Assert.Equal([confirmed], Cards(app)));
    }

    [Fact]
    public async Task ScannedBarcodeOpensItsDocumentOrSaysNotFound()
    {
        var barcode = await Sample.SaveAsync(server, Sample.New(Sample.Rm));
        await using var app = new TerminalApp(server, "Documents/RM", TerminalApp.Terminal);
        app.WaitFor(() => Assert.Contains(barcode, Cards(app)));
        var snackbar = app.Services.GetRequiredService<ISnackbar>();

        await app.Scan("RM-NAO-EXISTE");
        app.WaitFor(() => Assert.Contains("Documento não encontrado", app.Markup));
        // A known barcode of another type is not opened from this list either.
        await app.Cut.InvokeAsync(snackbar.Clear);
        app.WaitFor(() => Assert.DoesNotContain("Documento não encontrado", app.Markup));
        await app.Scan("EC-PDA1-000001");
        app.WaitFor(() => Assert.Contains("Documento não encontrado", app.Markup));
        // The EC barcode exists, yet the page stays on the RM list.
        Assert.EndsWith("/scan-terminal/Documents/RM", app.Uri);

        await app.Scan(barcode);
        app.WaitFor(() => Assert.EndsWith($"/scan-terminal/Documents/RM/{barcode}", app.Uri));
        app.WaitFor(() => Assert.Contains($"RM {barcode}", app.Markup));
        // The list it left no longer listens for document changes.
        var handlers = typeof(EntityEventStore).GetField("_handlers", BindingFlags.NonPublic | BindingFlags.Instance)!
            .GetValue(app.Services.GetRequiredService<EntityEventStore>())!;
        // Reads the event store's private handler list by reflection; no entry for Document
        // changes means the list unregistered when it was left.
        Assert.DoesNotContain(((IEnumerable<(Type EventType, Delegate, Action<object>)>)handlers), h => h.EventType == typeof(EntityChangedEvent<Document, Guid>));
    }
}
