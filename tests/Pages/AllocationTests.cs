/*
 * Drives the terminal app's document page in bUnit against the shared test server to add, refuse,
 * edit, cancel and delete line allocations, and reads the document back through the client's
 * DocumentService to see what the server saved. Each test first saves its own document through
 * Sample and opens the page by its barcode; the last one opens a sample document and an unknown
 * barcode instead.
 */
using Bunit;
using Server.Client.Components;
using Shared.Common.Entities;
using Tests.Server;

namespace Tests.Pages;

/// <summary>The document page and its allocation dialog through the real page, DocumentLineComponent and DocumentLineAllocationDetailDialog.</summary>
public class AllocationTests(ServerFixture server) : IClassFixture<ServerFixture>
{
    /// <summary>
    /// Navigation paths FindByIdAsync loads so the asserts can read the allocation's Lot, UOM and
    /// OriginLocation ids.
    /// </summary>
    private static readonly string[] Includes = ["DocumentLines.DocumentLineAllocations.Lot", "DocumentLines.DocumentLineAllocations.UOM",
        "DocumentLines.DocumentLineAllocations.OriginLocation"];

    private async Task<DocumentLine> SavedLineAsync(string barcode)
    {
        var documents = await Sample.DocumentsAsync(server);
        var id = (await documents.FindByBarcodeAsync(barcode))!.Id!.Value;
        // Assert.Single also checks that the document still has exactly one line.
        return Assert.Single((await documents.FindByIdAsync(id, Includes))!.DocumentLines!);
    }

    [Fact]
    public async Task ExpeditionAllocationTakenFromStockIsCheckedAndSaved()
    {
        // An expedition line ordering 20 dozen with nothing allocated yet.
        var barcode = await Sample.SaveAsync(server, Sample.New(Sample.Ex, null, Sample.Line(1, Sample.EggsM, Sample.Dozen, 20)));
        await using var app = new TerminalApp(server, $"Documents/EX/{barcode}", TerminalApp.Terminal);
        await app.Click(".mud-card", "Ovos M de solo", "button .fa-plus");
        await app.Click(".mud-dialog .mud-grid-item", "Item Stock", ".mud-field");
        await app.Click(".mud-dialog .mud-card", "Lote: L-PDA1-000001"); // the sample reception's 150 dz
        app.WaitFor(() => Assert.Contains("Câmara de Expedição / L-PDA1-000001", app.Markup));

        // 151 is one more than the lot holds, so Confirmar must be refused and the saved line must
        // still have no allocation.
        await app.Change("Quantidade", "151");
        await app.Click(".mud-dialog button", "Confirmar");
        app.WaitFor(() => Assert.Contains("Não existe quantidade suficiente em stock", app.Markup));
        Assert.Empty((await SavedLineAsync(barcode)).DocumentLineAllocations);

        await app.Change("Quantidade", "12");
        // The wait is registered before the click so the save event cannot arrive before anything
        // listens.
        var saved = app.Saved<DocumentLineAllocation>();
        await app.Click(".mud-dialog button", "Confirmar");
        await saved;
        app.WaitFor(() => Assert.Contains("12 / 20 dz", app.Text(".mud-card")));

        var line = await SavedLineAsync(barcode);
        var allocation = Assert.Single(line.DocumentLineAllocations);
        // Line quantity and allocation both become 12, and the allocation stores the dozen's
        // factor of 12.
        Assert.Equal((12m, 12m, Sample.Dozen, Sample.StockLot, Sample.ShipRoom, 12m),
            (line.Quantity, allocation.Quantity, allocation.UOM!.Id!.Value, allocation.Lot!.Id!.Value, allocation.OriginLocation!.Id!.Value, allocation.UOMFactor));
    }

    [Fact]
    public async Task ReceptionLotWithARequiredAttributeEmptyIsRefused()
    {
        // A raw-egg reception line ordering 0 units.
        var barcode = await Sample.SaveAsync(server, Sample.New(Sample.Rm, null, Sample.Line(1, Sample.RawEgg, Sample.Unit, 0)));
        await using var app = new TerminalApp(server, $"Documents/RM/{barcode}", TerminalApp.Terminal);
        await app.Click(".mud-card", "Ovo cru de solo", "button .fa-plus");
        await app.Change("Quantidade", "10");
        // Raw eggs' lot type requires a producer code, left empty here.
        await app.Click(".mud-dialog button", "Confirmar");
        app.WaitFor(() => Assert.Contains("Código de produtor obrigatório", app.Markup));
        // The dialog stays open after the refusal.
        Assert.NotEmpty(app.Cut.FindAll(".mud-dialog"));
        Assert.Empty((await SavedLineAsync(barcode)).DocumentLineAllocations);
    }

    [Fact]
    public async Task ReceptionAllocationWithoutLotOpensWithTheLotFields()
    {
        var line = Sample.Line(1, Sample.RawEgg, Sample.Unit, 0);
        // The allocation is saved with no Lot, so editing it must show the lot's own fields.
        line.DocumentLineAllocations.Add(new DocumentLineAllocation { Product = line.Product, ProductId = Sample.RawEgg, UOM = line.UOM, UOMFactor = 1, Quantity = 10 });
        var barcode = await Sample.SaveAsync(server, Sample.New(Sample.Rm, null, line));
        await using var app = new TerminalApp(server, $"Documents/RM/{barcode}", TerminalApp.Terminal);
        // Clicks the edit icon of the allocation row containing 10.
        await app.Click(".mud-card .mt-1", "10", ".fa-pen-to-square");
        app.WaitFor(() => Assert.Contains("Código de Produtor", app.Text(".mud-dialog")));
        Assert.Contains("Data de Postura", app.Text(".mud-dialog"));
    }

    [Fact]
    public async Task CancelledEditIsUndoneAndDeleteRecalculatesAndSavesTheLine()
    {
        var line = Sample.Line(1, Sample.EggsM, Sample.Dozen, 20);
        // Line quantity 12 is the sum of the two allocations added below, 5 + 7.
        line.Quantity = 12;
        foreach (var quantity in new[] { 5m, 7m })
            line.DocumentLineAllocations.Add(new DocumentLineAllocation
            {
                Product = line.Product, ProductId = Sample.EggsM, UOM = line.UOM, UOMFactor = 12, Quantity = quantity,
                Lot = new Lot { Id = Sample.StockLot }, OriginLocation = new Location { Id = Sample.ShipRoom },
            });
        var barcode = await Sample.SaveAsync(server, Sample.New(Sample.Ex, null, line));
        await using var app = new TerminalApp(server, $"Documents/EX/{barcode}", TerminalApp.Terminal);
        app.WaitFor(() => Assert.Contains("12 / 20 dz", app.Text(".mud-card")));
        // Matches the allocation row whose first span shows exactly the given quantity.
        Func<AngleSharp.Dom.IElement, bool> Row(string quantity) => row => row.QuerySelector("span")!.TextContent == quantity;

        // The dialog edits the allocation in place: a cancel reloads the document (new line components), dropping the 6.
        var shown = app.Cut.FindComponent<DocumentLineComponent>().Instance;
        await app.Click(".mud-card .mt-1", Row("5"), ".fa-pen-to-square");
        await app.Change("Quantidade", "6");
        await app.Click(".mud-dialog button", "Cancelar");
        // Comparing instances rather than markup proves the reload, since the restored card reads
        // the same as before.
        app.WaitFor(() => Assert.NotSame(shown, app.Cut.FindComponent<DocumentLineComponent>().Instance));

        var saved = app.Saved<DocumentLine>();
        // Deleting the 7 leaves the 5, so the line's quantity drops from 12 to 5 and the line is
        // saved, which the DocumentLine event awaited above signals.
        await app.Click(".mud-card .mt-1", Row("7"), ".fa-trash");
        await saved;
        app.WaitFor(() => Assert.Contains("5 / 20 dz", app.Text(".mud-card")));
        var savedLine = await SavedLineAsync(barcode);
        Assert.Equal((5m, 5m), (savedLine.Quantity, Assert.Single(savedLine.DocumentLineAllocations).Quantity));
    }

    [Fact]
    public async Task ConfirmedDocumentOpensInViewModeAndAnUnknownOneGoesBack()
    {
        await using var app = new TerminalApp(server, "Documents/RM/RM-PDA1-000001", TerminalApp.Terminal);
        // RM-PDA1-000001 is the confirmed sample reception; its card text, and below it the lack
        // of any card button, show view mode.
        app.WaitFor(() => Assert.StartsWith("Ovos M de solo (dúzia) 150 dz 150 dz", app.Text(".mud-card")));
        Assert.Empty(app.Cut.FindAll(".mud-card button"));

        await using var unknown = new TerminalApp(server, "Documents/RM/RM-NAO-EXISTE", TerminalApp.Terminal);
        // An unknown barcode sends the page back to the RM list and shows a not-found message.
        unknown.WaitFor(() => Assert.EndsWith("/scan-terminal/Documents/RM", unknown.Uri));
        unknown.WaitFor(() => Assert.Contains("Documento não encontrado", unknown.Markup));
    }
}
