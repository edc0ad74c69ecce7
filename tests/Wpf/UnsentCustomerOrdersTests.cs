/*
 * Checks DocumentUtil.GetUnsentCustomerOrders against the server's DocumentService, over a
 * migrated SQLite database loaded with sample data. The test saves five documents that differ in
 * type, status and promised date, then reads with a fresh context. It expects only the sample
 * order and one earlier open Ec order back, each with its customer, lines, product types and UOM
 * loaded.
 */
using Shared.Common.Entities;
using Shared.Util;
using Tests.Database;

namespace Tests.Wpf;

/// <summary>The production plan's orders: DocumentUtil over the server's document service.</summary>
public class UnsentCustomerOrdersTests
{
    private static readonly Guid Ec = new("68ac1f42-4b74-412d-96a1-7be841b97486");
    private static readonly Guid Ex = new("8af24d4d-ce97-42a0-9a41-b90df1479d34");
    private static readonly Guid Confirmed = new("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24");
    private static readonly Guid Customer = new("ad000000-0000-4000-8000-000000000001");
    private static readonly Guid Series = new("a1000000-0000-4000-8000-000000000001");

    [Fact]
    public async Task Keeps_unsent_orders_up_to_the_date_and_leaves_out_later_sent_and_other_documents()
    {
        using var db = new MigratedSqlite();
        db.Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-data.sql")));
        var date = DateTime.Today.AddDays(1); // the sample EC order is promised for tomorrow

        // Saves each document in its own context and reads it back to get the barcode the server
        // assigned.
        async Task<string> Save(Guid type, Guid status, DateTime? promised)
        {
            await using var context = db.NewContext();
            var service = new global::Server.Services.DocumentService(context);
            var id = await service.SaveDocumentAsync(new Document
            {
                DocumentType = new DocumentType { Id = type }, DocumentStatus = new DocumentStatus { Id = status },
                Customer = new Customer { Id = Customer }, Series = new Series { Id = Series }, PromisedDeliveryDate = promised,
            });
            return (await service.FindByIdAsync(id!.Value))!.Barcode;
        }
        // Of these five, only this one is expected back: open Ec, promised before the date. The
        // rest are promised later, have no promised date, are Confirmed, or are of type Ex.
        var earlier = await Save(Ec, DocumentStatus.OpenId, date.AddDays(-3));
        await Save(Ec, DocumentStatus.OpenId, date.AddDays(1));
        await Save(Ec, DocumentStatus.OpenId, null);
        await Save(Ec, Confirmed, date.AddDays(-1));
        await Save(Ex, DocumentStatus.OpenId, date.AddDays(-1));

        await using var read = db.NewContext();
        // A new context, so nothing cached by the saves takes the place of what the query loads.
        var orders = await DocumentUtil.GetUnsentCustomerOrders(new global::Server.Services.DocumentService(read), date);

        // Both sides are ordered, so the result order does not matter.
        Assert.Equal(new[] { "EC-PDA1-000001", earlier }.Order(), orders.Select(o => o.Barcode).Order());
        var sample = orders.Single(o => o.Barcode == "EC-PDA1-000001");
        Assert.NotNull(sample.Customer);
        // The sample order carries two lines in the sample data.
        Assert.Equal(2, sample.DocumentLines!.Count);
        Assert.All(sample.DocumentLines, l => Assert.NotNull(l.Product!.ProductType));
        Assert.All(sample.DocumentLines, l => Assert.NotNull(l.UOM));
    }
}
