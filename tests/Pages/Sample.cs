/*
 * Holds ids of sample and seeded reference rows, and helpers that build documents and save them
 * through the client's DocumentService, returning the barcode the server assigns.
 */
using Shared.Client.Services;
using Shared.Common.Entities;
using Tests.Server;

namespace Tests.Pages;

/// <summary>Rows of Server/sample-data.sql and the migrations' reference rows, and documents saved through the real client.</summary>
public static class Sample
{
    /// <summary>
    /// Document type ids; New compares against them to fill supplier and destination for RM, or
    /// customer and origin for EX, and leaves both pairs null for any other type.
    /// </summary>
    public static readonly Guid Rm = new("6d064491-dd82-4862-9c67-f84323ae71ee"), Ex = new("8af24d4d-ce97-42a0-9a41-b90df1479d34");
    public static readonly Guid Confirmed = new("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24");
    public static readonly Guid Series = new("A1000000-0000-4000-8000-000000000001"), Supplier = new("AA000000-0000-4000-8000-000000000001");
    public static readonly Guid Customer = new("AD000000-0000-4000-8000-000000000001");
    public static readonly Guid RawRoom = new("A4000000-0000-4000-8000-000000000002"), ShipRoom = new("A4000000-0000-4000-8000-000000000003");
    public static readonly Guid RawEgg = new("B0000000-0000-4000-8000-000000000001"), EggsM = new("B0000000-0000-4000-8000-000000000002");
    public static readonly Guid Unit = new("AF000000-0000-4000-8000-000000000001"), Dozen = new("AF000000-0000-4000-8000-000000000002");
    public static readonly Guid StockLot = new("B5000000-0000-4000-8000-000000000001");

    /// <summary>
    /// Connects through the fixture on each call and wraps the resulting Api in a DocumentService.
    /// </summary>
    public static async Task<DocumentService> DocumentsAsync(ServerFixture server) => new((await server.ConnectAsync()).Api);

    /// <summary>A document of today in the terminal's series: RM from the supplier into the raw room, EX to the customer from the expedition room.</summary>
    public static Document New(Guid type, Guid? status = null, params DocumentLine[] lines) => new()
    {
        DocumentType = new DocumentType { Id = type }, Series = new Series { Id = Series }, Date = DateTime.Today,
        DocumentStatus = new DocumentStatus { Id = status ?? DocumentStatus.OpenId },
        Supplier = type == Rm ? new Supplier { Id = Supplier } : null, DestinationLocation = type == Rm ? new Location { Id = RawRoom } : null,
        Customer = type == Ex ? new Customer { Id = Customer } : null, OriginLocation = type == Ex ? new Location { Id = ShipRoom } : null,
        DocumentLines = [.. lines],
    };

    /// <summary>
    /// Product and UOM are objects carrying only an id; ProductId is also set directly.
    /// </summary>
    public static DocumentLine Line(int number, Guid product, Guid uom, decimal ordered) =>
        new() { LineNumber = number, Product = new Product { Id = product }, ProductId = product, UOM = new UOM { Id = uom }, OrderedQuantity = ordered };

    /// <summary>
    /// Saves, then reloads by the returned id because the barcode is assigned on the server; a null
    /// id from the save throws at Value.
    /// </summary>
    public static async Task<string> SaveAsync(ServerFixture server, Document document)
    {
        var documents = await DocumentsAsync(server);
        var id = await documents.SaveDocumentAsync(document);
        return (await documents.FindByIdAsync(id!.Value))!.Barcode;
    }
}
