/*
 * Connects a real ApiClient through ServerFixture to the running server, which holds the sample
 * data, then drives DocumentService, DocumentTypeService and SeriesService over the hub.
 * NewDocumentAsync builds a one-line document carrying one lot allocation. The tests save it, read
 * it back by barcode and by id, update it, and wait for the entity-changed event that reaches the
 * client. As an IClassFixture, one server and database are shared by all three tests, so each
 * document a test saves stays visible to the others.
 */
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Events;

namespace Tests.Server;

/// <summary>Document service calls from the real client over the real hub.</summary>
public class DocumentServiceHubTests(ServerFixture server) : IClassFixture<ServerFixture>
{
    // Rows of Server/sample-data.sql.
    private static readonly Guid Supplier = new("AA000000-0000-4000-8000-000000000001");
    private static readonly Guid RawRoom = new("A4000000-0000-4000-8000-000000000002");
    private static readonly Guid RawEgg = new("B0000000-0000-4000-8000-000000000001");
    private static readonly Guid Unit = new("AF000000-0000-4000-8000-000000000001");
    private static readonly Guid Tray = new("AF000000-0000-4000-8000-000000000003");

    /// <summary>
    /// Looks up the type by the given code and the series by "PDA1" through the services, so the
    /// document carries server rows. Single throws if either code matches no row or more than one.
    /// </summary>
    private static async Task<Document> NewDocumentAsync(ApiClient api, string typeCode)
    {
        var type = (await new DocumentTypeService(api).GetAllAsync()).Single(t => t.Code == typeCode);
        var series = (await new SeriesService(api).GetAllAsync()).Single(s => s.Code == "PDA1");
        var product = new Product { Id = RawEgg, Name = "Ovo cru de solo" };
        var document = new Document
        {
            DocumentType = type, Series = series, DocumentStatus = new DocumentStatus { Id = DocumentStatus.OpenId },
            Supplier = new Supplier { Id = Supplier }, DestinationLocation = new Location { Id = RawRoom }, Date = DateTime.Today,
        };
        var line = new DocumentLine { Document = document, LineNumber = 1, Product = product, ProductId = RawEgg, UOM = new UOM { Id = Tray }, Quantity = 10, UOMFactor = 30 };
        // The allocation shares the line's product instance and points back at line and document, as the pages build it.
        line.DocumentLineAllocations.Add(new DocumentLineAllocation
        {
            Document = document, DocumentLine = line, Product = product, ProductId = RawEgg, UOM = line.UOM, Quantity = 10, UOMFactor = 30,
            DestinationLocation = document.DestinationLocation, Lot = new Lot { EggProducerCode = "2PT1234567", LayDate = DateTime.Today },
        });
        document.DocumentLines = [line];
        return document;
    }

    [Fact]
    public async Task SavedDocumentIsNumberedAndReadBackByBarcode()
    {
        var (api, _) = await server.ConnectAsync();
        var documents = new DocumentService(api);

        // SaveDocumentAsync returns the new id, which is nullable; the barcode is assigned by the
        // server on save.
        var id = await documents.SaveDocumentAsync(await NewDocumentAsync(api, "RM"));

        // The sample data used RM number 1 of series PDA1.
        var found = await documents.FindByBarcodeAsync("RM-PDA1-000002");
        // found?.Id makes a missing document fail this assertion instead of throwing.
        Assert.Equal(id, found?.Id);
        Assert.Equal("RM", found!.DocumentTypeCode);
        // These paths name the navigations the assertions below read through, so FindByIdAsync
        // loads them with the document.
        string[] includes = ["DocumentLines.Product", "DocumentLines.DocumentLineAllocations.Lot", "DocumentLines.DocumentLineAllocations.UOM"];
        var saved = (await documents.FindByIdAsync(id!.Value, includes))!;
        var line = Assert.Single(saved.DocumentLines!);
        Assert.Equal(("Ovo cru de solo", 10m), (line.Product!.Name, line.Quantity));
        var allocation = Assert.Single(line.DocumentLineAllocations);
        // NewDocumentAsync set only EggProducerCode and LayDate on the lot, so the code
        // "L-PDA1-000002" was assigned by the save.
        Assert.Equal((Tray, "2PT1234567", "L-PDA1-000002"), (allocation.UOM!.Id!.Value, allocation.Lot!.EggProducerCode, allocation.Lot.Code));

        // Update: the line changes, its allocation goes, a second line comes.
        line.Quantity = 12;
        line.DocumentLineAllocations.Clear();
        // The new line has no Document, allocations or product name set; saving must attach it to
        // the existing document.
        saved.DocumentLines!.Add(new DocumentLine { LineNumber = 2, Product = new Product { Id = RawEgg }, UOM = new UOM { Id = Unit }, Quantity = 5, UOMFactor = 1 });
        // Saving a document that already has an id updates it and returns the same id.
        Assert.Equal(id, await documents.SaveDocumentAsync(saved));

        var updated = (await documents.FindByIdAsync(id.Value, includes))!;
        // The update keeps the barcode given at the first save.
        Assert.Equal("RM-PDA1-000002", updated.Barcode);
        Assert.Equal([(1, 12m, 0), (2, 5m, 0)], updated.DocumentLines!.OrderBy(l => l.LineNumber)
            .Select(l => (l.LineNumber, l.Quantity, l.DocumentLineAllocations.Count)));
        // The bare product sent with line 2 only set the key: the product row is unchanged.
        Assert.All(updated.DocumentLines!, l => Assert.Equal("Ovo cru de solo", l.Product!.Name));
    }

    [Fact]
    public async Task SaveRaisesEntityChangedOnTheClient()
    {
        var (api, events) = await server.ConnectAsync();
        // RunContinuationsAsynchronously keeps the test's continuation off the thread that raises
        // the event.
        var changed = new TaskCompletionSource<Guid>(TaskCreationOptions.RunContinuationsAsynchronously);
        // TrySetResult keeps the first Document change and ignores any later ones, which a second
        // SetResult would reject.
        events.RegisterHandler<EntityChangedEvent<Document, Guid>>(e => changed.TrySetResult(e.EntityId));

        var document = await NewDocumentAsync(api, "GT");
        document.DocumentLines![0].DocumentLineAllocations.Clear(); // no lot, so the lot numbers stay for the other test
        var id = await new DocumentService(api).SaveDocumentAsync(document);

        // WaitAsync fails the test with a TimeoutException if no event arrives within 10 seconds.
        Assert.Equal(id, await changed.Task.WaitAsync(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public async Task UnknownBarcodeIsNull()
    {
        var (api, _) = await server.ConnectAsync();
        // A barcode that matches no document gives null rather than an exception.
        Assert.Null(await new DocumentService(api).FindByBarcodeAsync("RM-NAO-EXISTE"));
    }
}
