/*
 * Gives callers the related-entity paths to load with documents, and finds the open customer
 * orders that are due. The include arrays are plain navigation paths handed to
 * IDocumentService.GetAllAsync. GetUnsentCustomerOrders lets the service filter by status and then
 * narrows by document type and promised delivery date in memory.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.Util;

public static class DocumentUtil
{
    /// <summary>
    /// Only header references are loaded here; no document lines.
    /// </summary>
    public static readonly string[] PdaListIncludes = ["DocumentType", "DocumentStatus", "Customer", "Supplier", "OriginLocation", "DestinationLocation"];
    /// <summary>
    /// Only the lines with their product, unit and packaging are loaded; the header references are
    /// not.
    /// </summary>
    public static readonly string[] DocumentEXIncludes = ["DocumentLines.Product", "DocumentLines.UOM", "DocumentLines.ProductPackaging"];
    /// <summary>What the document page and the allocation dialog read.</summary>
    public static readonly string[] PdaDocumentIncludes =
    [
        "DocumentType.DocumentTypeDocumentStatusMappings", "DocumentStatus", "Supplier.SupplierLayingHouses", "Customer",
        "OriginLocation", "DestinationLocation", "DocumentLines.UOM", "DocumentLines.ProductPackaging",
        "DocumentLines.Product.ProductType.LotType", "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.EggProductionSystem",
        "DocumentLines.Product.UOM", "DocumentLines.Product.ProductUoms.UOM",
        "DocumentLines.DocumentLineAllocations.Product.ProductType.LotType", "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
        "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Product.UOM",
        "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM", "DocumentLines.DocumentLineAllocations.Lot.LotType",
        "DocumentLines.DocumentLineAllocations.UOM", "DocumentLines.DocumentLineAllocations.ProductPackaging",
        "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit",
        "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
    ];

    /// <summary>
    /// DocumentType must be loaded because GetUnsentCustomerOrders filters on its Code; without it
    /// every document's type is null and none would match.
    /// </summary>
    private static readonly string[] UnsentCustomerOrderIncludes =
    [
        "DocumentType",
        "Customer",
        "DocumentLines.Product.ProductType",
        "DocumentLines.UOM",
    ];

    /// <summary>
    /// The open customer orders (EC), not yet sent, whose promised delivery date is on or before
    /// the given date, with their lines, products, units and customer.
    /// </summary>
    public static async Task<List<Document>> GetUnsentCustomerOrders(IDocumentService documentService, DateTime date)
    {
        // Only the status filter reaches the service; the type and date checks below run on the
        // returned list.
        var filter = new DocumentFilter { DocumentStatusIds = [DocumentStatus.OpenId] };
        var documents = await documentService.GetAllAsync(filter, UnsentCustomerOrderIncludes);

        // Documents with no loaded type or no promised date are dropped. Both dates are cut to
        // midnight, so an order promised late on the given day still counts, and one promised for
        // the next day does not.
        return documents
            .Where(d => d.DocumentType?.Code == "EC"
                && d.PromisedDeliveryDate != null
                && d.PromisedDeliveryDate.Value.Date <= date.Date)
            .ToList();
    }
}
