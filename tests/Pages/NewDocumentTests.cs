/*
 * Drives the terminal app's new-document page in bUnit against the test server. The first test
 * picks a customer order in the origin-document search, checks that clearing the customer clears
 * the order and disables Confirmar, confirms, and then compares the saved expedition's lines with
 * the order's through DocumentService. The second inserts extra locations straight into the
 * server's database and checks which of them the destination select offers once an origin is
 * chosen.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Shared.Common.Entities;
using Tests.Server;

namespace Tests.Pages;

/// <summary>A new document through the real new-document page and its search dialogs.</summary>
public class NewDocumentTests(ServerFixture server) : IClassFixture<ServerFixture>
{
    /// <summary>
    /// Id of the sample order EC-PDA1-000001 that the expedition's lines are compared with and must
    /// point back to.
    /// </summary>
    private static readonly Guid Order = new("B2000000-0000-4000-8000-000000000001");

    [Fact]
    public async Task NewExpeditionFromCustomerOrderCopiesItsLinesAndOpens()
    {
        await using var app = new TerminalApp(server, "Documents/EX/new", TerminalApp.Terminal);
        app.WaitFor(() => Assert.Contains("Câmara de Expedição", app.Markup)); // the default origin
        Assert.True(app.IsDisabled("Confirmar")); // no customer yet

        // Picking the order also fills the customer, which is what enables Confirmar.
        async Task PickOrder()
        {
            await app.Click(".mud-grid-item", "Documento Origem", ".mud-field");
            await app.Click(".mud-dialog .cursor-pointer", "EC-PDA1-000001");
            app.WaitFor(() => Assert.False(app.IsDisabled("Confirmar")));
        }
        await PickOrder();
        Assert.Contains("Supermercado Central", app.Markup);
        Assert.Contains("Rua Principal 1, Lisboa", app.Markup); // the order's delivery address

        // Clearing the customer drops the order too and turns Confirmar off again.
        await app.Click(".mud-grid-item", "Cliente", "button");
        app.WaitFor(() => Assert.True(app.IsDisabled("Confirmar")));
        Assert.DoesNotContain("EC-PDA1-000001", app.Markup);
        await PickOrder();

        await app.Click("button", "Confirmar");
        // Confirming saves the document and navigates to its page; the barcode ends in six digits.
        app.WaitFor(() => Assert.Matches("/scan-terminal/Documents/EX/EX-PDA1-\\d{6}$", app.Uri));
        var barcode = app.Uri.Split('/')[^1];
        app.WaitFor(() => Assert.Contains("Ovos L de ar livre (dúzia)", app.Markup)); // the document page shows the copied lines

        var documents = await Sample.DocumentsAsync(server);
        var id = (await documents.FindByBarcodeAsync(barcode))!.Id!.Value;
        var saved = (await documents.FindByIdAsync(id, ["Customer", "OriginLocation", "DocumentLines"]))!;
        Assert.Equal((Sample.Customer, Sample.ShipRoom), (saved.Customer!.Id!.Value, saved.OriginLocation!.Id!.Value));
        var order = (await documents.FindByIdAsync(Order, ["DocumentLines"]))!.DocumentLines!.OrderBy(l => l.LineNumber).ToList();
        // Each copied line keeps the order line's number and product, starts at quantity 0, takes
        // the order's quantity as ordered quantity, and points back to the order, its line number
        // and its line id.
        Assert.Equal(order.Select(l => (l.LineNumber, 0m, l.Quantity, (Guid?)Order, (int?)l.LineNumber, l.Id, l.ProductId)),
            saved.DocumentLines!.OrderBy(l => l.LineNumber)
                .Select(l => (l.LineNumber, l.Quantity, l.OrderedQuantity, l.OriginDocumentId, l.OriginDocumentLineNumber, l.OriginDocumentLineId, l.ProductId)));
        // The order keeps its own lines.
        Assert.Equal([100m, 40m], order.Select(l => l.Quantity));
    }

    [Fact]
    public async Task ExternalTransferOffersTheStockLocationsOfOtherWarehouses()
    {
        // Beside the sample's warehouse: a stock location with no warehouse, and a warehouse with one stock location.
        const string StockType = "A3000000-0000-4000-8000-000000000002", StoreType = "A3000000-0000-4000-8000-000000000001";
        // North is inserted with the store type and the room beneath it with the stock type; the
        // dock has the stock type and no parent.
        const string North = "C4000000-0000-4000-8000-000000000002";
        // Rows go in through raw SQL with named parameters, not through the client.
        await server.ExecuteAsync("INSERT INTO Locations (Id, Name, ParentId, TypeId, CanStoreFinishedProducts, IsVirtual) VALUES " +
            "($dock, $dockName, NULL, $stock, 0, 0), ($north, $northName, NULL, $store, 0, 0), ($room, $roomName, $north, $stock, 0, 0)",
            ("$dock", "C4000000-0000-4000-8000-000000000001"), ("$dockName", "Cais de Carga"), ("$stock", StockType), ("$store", StoreType),
            ("$north", North), ("$northName", "Armazém Norte"), ("$room", "C4000000-0000-4000-8000-000000000003"), ("$roomName", "Câmara Norte"));

        await using var app = new TerminalApp(server, "Documents/GT/new", TerminalApp.Terminal);
        // A select opens on mouse down.
        Task Open(string label) => app.Cut.InvokeAsync(() => app.Cut.FindAll(".mud-grid-item").First(e => e.TextContent.Contains(label))
            .QuerySelector(".mud-select .mud-input-control")!.MouseDownAsync(new MouseEventArgs()));
        // Waiting for the destination label ensures the form has rendered before any select is
        // opened.
        app.WaitFor(() => Assert.Contains("Armazem Destino", app.Markup));
        await Open("Armazem Origem");
        await app.Click(".mud-popover-open .mud-list-item", "Câmara de Ovo Cru");
        await Open("Armazem Destino");
        // The destination offers only the other warehouse and its stock room, in that order: not
        // the parentless dock.
        app.WaitFor(() => Assert.Equal(["Armazém Norte", "Câmara Norte"], app.Cut.FindAll(".mud-popover-open .mud-list-item").Select(i => i.TextContent.Trim())));
        // An error message would mean the location lookup failed even if the list looked right.
        Assert.DoesNotContain("Erro interno", app.Markup);
    }
}
