/*
 * Builds a production plan from unsent customer orders: order lines are summed per promised
 * delivery day, product and unit, covered from current stock in date order, and the remainder is
 * what must be produced. Construction resolves the services, subscribes to document change events
 * and starts loading the production system options, then the plan. Changing the selected system or
 * date, or any document change event, reruns RefreshDocumentsAsync, which rebuilds the rows with
 * GetItems, discards results superseded by a newer run, updates each option's count and replaces
 * Items on the UI thread with a view grouped by delivery date.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionPlanMapViewModel : ObservableObject
{
    /// <summary>
    /// The first entry, with a null Item, stands for all production systems; the rest carry one
    /// system each, and their Count is set by RefreshDocumentsAsync.
    /// </summary>
    [ObservableProperty]
    public ObservableCollection<OptionWithCount<EggProductionSystem>> eggProductionSystemOptions = [];

    [ObservableProperty]
    public OptionWithCount<EggProductionSystem> selectedEggProductionSystemOption;

    /// <summary>
    /// The default is today; any change reruns the plan through OnSelectedDateChanged.
    /// </summary>
    [ObservableProperty]
    public DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    public bool? selectAllState;

    public ObservableCollection<ProductionPlanItem> Items { get; } = [];

    private readonly IDocumentService _documentService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ProductionPlanMapViewModel(EggProductionSystem? defaultEggProductionSystem = null)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Every document change event reruns the full plan; the refresh is not awaited, so
        // _refreshVersion decides which run's rows are shown.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(
            evt => RefreshDocumentsAsync());

        // Not awaited, so the constructor returns before options and rows are loaded.
        LoadDataAsync();
    }

    partial void OnSelectedEggProductionSystemOptionChanged(OptionWithCount<EggProductionSystem> value)
    {
        RefreshDocumentsAsync();
    }

    partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        RefreshDocumentsAsync();
    }

    private async Task LoadDataAsync()
    {
        // Options load first so the selection that RefreshDocumentsAsync filters by is already
        // restored.
        await RefreshDataAsync();
        await RefreshDocumentsAsync();
    }

    private async Task RefreshDataAsync()
    {
        var tasks = new[]
        {
            RefreshEggProductionSystems(),
        };

        // Waits for all listed loads together; with a single entry this is the same as awaiting it
        // alone.
        await Task.WhenAll(tasks);
    }

    private async Task RefreshEggProductionSystems()
    {
        var items = await _eggProductionSystemService.GetAllAsync(null, false);
        // The id is captured before Clear, because clearing the options would otherwise lose which
        // system was selected.
        var selectedEggProductionSystemId = this.SelectedEggProductionSystemOption?.Item?.Id;

        EggProductionSystemOptions.Clear();
        EggProductionSystemOptions.Add(
            new OptionWithCount<EggProductionSystem>(
                null,
                "[Todos]",
                0));

        foreach (var eps in items)
        {
            EggProductionSystemOptions.Add(
                new OptionWithCount<EggProductionSystem>(
                    eps,
                    eps.Name,
                    0));
        }

        // Restores the previous selection by id; if that system is gone, FirstOrDefault gives
        // null, which RefreshDocumentsAsync treats like the all-systems option. The setter starts
        // another refresh through the change hook when the value differs.
        SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps =>
            eps.Item == null
                ? selectedEggProductionSystemId == null
                : eps.Item.Id == selectedEggProductionSystemId);
    }

    private async Task<List<ProductionPlanItem>> GetItems()
    {
        // 1) Obtener documentos pendientes de entrega con filtro de fecha (fecha compromiso)
        // The date is read once so the whole calculation uses a single value even if the selection
        // changes meanwhile.
        var selectedDate = this.SelectedDate;

        var docs = await DocumentUtil.GetUnsentCustomerOrders(_documentService, selectedDate);

        // 2) Aplanar documentos+líneas en tuplas para facilitar agrupación
        var lineInfos =
            from d in docs
            from dl in (d.DocumentLines ?? new List<DocumentLine>())
            select new
            {
                // Every document is assumed to have a PromisedDeliveryDate and every line a
                // Product; the grouping below dereferences both with the null-forgiving operator
                // and throws on a missing one.
                Doc = d,
                Line = dl
            };

        // 3) Agrupar por fecha (fecha promesa), producto y unidad de medida
        var grouped = lineInfos
            .GroupBy(x => new { Date = x.Doc.PromisedDeliveryDate!.Value.Date, ProductId = x.Line.Product!.Id, UomId = x.Line.UOM?.Id })
            .Select(g => new
            {
                Date = g.Key.Date,
                Product = g.First().Line.Product!,
                Uom = g.First().Line!.UOM,
                // Para múltiples documentos (múltiples clientes) con la misma fecha, UOM y producto:
                // Sumamos las cantidades de todas las líneas que cumplan esos tres criterios
                TotalQuantity = g.Sum(x => x.Line.Quantity)
            })
            .OrderBy(g => g.Date)
            .ThenBy(g => g.Product!.Name)
            .ThenBy(g => g.Uom?.Name ?? string.Empty)
            .ToList();

        // 4) Huevo envasado de todos los sistemas de producción, por producto y unidad de medida.
        // Every option's count, not only the selected one's, rests on this stock.
        var packagedEggByProductAndUom = (from d in docs
                                          from dl in (d.DocumentLines ?? new List<DocumentLine>())
                                          where dl.Product?.ProductType?.Code == "packagedegg" &&
                                          dl.Product.EggProductionSystemId != null
                                          select dl)
            .GroupBy(dl => new { ProductId = dl.Product!.Id, UomId = dl.UOM?.Id })
            .Select(g => new
            {
                Product = g.First().Product!,
                Uom = g.First().UOM,
                TotalQuantity = g.Sum(dl => dl.Quantity)
            })
            .ToList();

        // 4.5) Inventario disponible por producto
        var productIds = packagedEggByProductAndUom
            .Select(g => g.Product!.Id!.Value)
            .Distinct()
            .ToList();

        // Stock is fetched only for packaged-egg products tied to a production system; any other
        // product finds no entry, counts 0 in stock and is produced in full.
        var stockByProduct = await _inventoryService.GetCurrentStockForProductsAsync(productIds);

        // 5) Construir items de salida con cálculo de stock asignado secuencialmente
        var resultados = new List<ProductionPlanItem>();
        // The rows are sorted by date first, so earlier deliveries claim stock before later ones.
        // Example: 10 in stock, day 1 orders 6 gives 6 in stock and 0 to produce, leaving 4; day 2
        // orders 7 gives 4 in stock and 3 to produce, leaving 0.
        foreach (var g in grouped)
        {
            var productId = g.Product!.Id!.Value;
            // Stock is keyed by product only, so rows for the same product in different units draw
            // from one shared figure.
            var availableStock = stockByProduct.TryGetValue(productId, out var s) ? s : 0m;

            // Stock used never exceeds the ordered amount, so quantityToProduce is never negative.
            var quantityInStock = Math.Min(availableStock, g.TotalQuantity);
            var quantityToProduce = g.TotalQuantity - quantityInStock;

            // Actualizar stock disponible tras descontar lo asignado en este registro
            stockByProduct[productId] = availableStock - quantityInStock;

            // Customer breakdown for this combination
            var breakdown = lineInfos
                .Where(x =>
                    x.Doc.PromisedDeliveryDate!.Value.Date == g.Date &&
                    x.Line.Product?.Id == g.Product!.Id &&
                    x.Line.UOM?.Id == g.Uom?.Id)
                .GroupBy(x => new { CustomerId = x.Doc.Customer?.Id ?? null, CustomerName = x.Doc.Customer?.Name ?? "(Unknown customer)" })
                .Select(cg => new CustomerQuantity
                {
                    CustomerId = cg.Key.CustomerId,
                    CustomerName = cg.Key.CustomerName,
                    Quantity = cg.Sum(xx => xx.Line.Quantity)
                })
                .OrderBy(c => c.CustomerName)
                .ToList();

            // A null unit from the grouping is passed on through the null-forgiving operator, so
            // Uom can hold null despite its declared type.
            resultados.Add(new ProductionPlanItem
            {
                PromisedDeliveryDate = g.Date,
                Product = g.Product!,
                Uom = g.Uom!,
                OrderedQuantity = g.TotalQuantity,
                QuantityInStock = quantityInStock,
                QuantityToProduce = quantityToProduce,
                CustomerBreakdown = breakdown!
            });
        }

        return resultados;
    }

    /// <summary>
    /// Raised by each RefreshDocumentsAsync call; a run whose number is no longer the latest drops
    /// its results.
    /// </summary>
    private int _refreshVersion;

    private async Task RefreshDocumentsAsync()
    {
        // Refreshes are not awaited and can overlap: only the newest one shows its rows, so an
        // older one that finishes later cannot bring back a previous selection.
        var version = Interlocked.Increment(ref _refreshVersion);
        var items = await this.GetItems();
        // Checked after the await, which is where a newer refresh may have started.
        if (version != _refreshVersion) return;

        // Per-system totals are built before the selection filter below, so every option shows its
        // own count whatever is selected. A product without an EggProductionSystemId counts under
        // Guid.Empty, which no option has, so it reaches only the overall total. The counts are
        // sums of quantity still to produce, not of quantity ordered.
        var quantityToProduceByEggProductionSystem = items
            .GroupBy(x => x.Product.EggProductionSystemId ?? Guid.Empty)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.QuantityToProduce));

        var totalQuantityToProduce = quantityToProduceByEggProductionSystem.Sum(x => x.Value);

        var selectedEggProductionSystemId = this.SelectedEggProductionSystemOption?.Item?.Id;
        // A null id, from the all-systems option or no selection, leaves every row in place.
        if (selectedEggProductionSystemId != null)
        {
            items = items
                .Where(x => x.Product.EggProductionSystemId ==
                    this.SelectedEggProductionSystemOption?.Item?.Id)
                .ToList();
        }

        // Update UI on the dispatcher thread
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // Runs on the dispatcher because the options and Items are bound to the UI.
            foreach (var eps in this.EggProductionSystemOptions)
            {
                if (eps.Item == null)
                {
                    eps.Count = totalQuantityToProduce;
                }
                else
                {
                    // Assumes every listed system has an Id; a system with no rows gets 0.
                    eps.Count = quantityToProduceByEggProductionSystem.TryGetValue(eps.Item.Id!.Value, out var count)
                        ? count
                        : 0;
                }
            }

            this.Items.Clear();
            foreach (var m in items)
                this.Items.Add(m);

            // DeferRefresh applies the clears and new descriptions in one re-sort on dispose;
            // clearing first keeps repeated refreshes from stacking duplicate grouping and
            // sorting.
            var view = CollectionViewSource.GetDefaultView(this.Items);
            using (view.DeferRefresh())
            {
                view.GroupDescriptions.Clear();
                view.SortDescriptions.Clear();
                view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionPlanItem.PromisedDeliveryDate)));
                view.SortDescriptions.Add(new SortDescription(nameof(ProductionPlanItem.PromisedDeliveryDate), ListSortDirection.Ascending));
                // Sorts by the ProductName helper, because sort descriptions need a property path
                // on the row.
                view.SortDescriptions.Add(new SortDescription(nameof(ProductionPlanItem.ProductName), ListSortDirection.Ascending));
            }
        });
    }

    /// <summary>
    /// Exposed as ShowStockDetailsCommand; ShowDialog blocks until the detail dialog for the row's
    /// product is closed.
    /// </summary>
    [RelayCommand]
    protected void ShowStockDetails(ProductionPlanItem item)
    {
        Window dialogWindow = new TerminalDialogs.ProductionPlanMapDetailDialog(
            new ProductionPlanMapDetailViewModel(item.Product));

        dialogWindow.ShowDialog();
    }

    public event Action<bool, Document?>? RequestClose;

    /// <summary>
    /// Leaves closing to whoever handles RequestClose, passing false and no document.
    /// </summary>
    [RelayCommand]
    public void Close()
    {
        RequestClose?.Invoke(false, null);
    }

    public partial class ProductionPlanItem : ObservableObject
    {
        /// <summary>
        /// The values are fixed at creation; a refresh replaces rows rather than updating them.
        /// </summary>
        public required DateTime PromisedDeliveryDate { get; init; }
        public required Product Product { get; init; }
        public required UOM Uom { get; init; }
        public required decimal OrderedQuantity { get; init; }
        public required decimal QuantityInStock { get; init; }
        public required decimal QuantityToProduce { get; init; }

        // Helper for grid grouping/display
        public string ProductName => Product.Name;

        /// <summary>
        /// The only property that raises change notifications, so the UI can track each row's
        /// expanded state across edits.
        /// </summary>
        [ObservableProperty]
        private bool isExpanded;
        /// <summary>
        /// Filled with one entry per customer, summed over that customer's matching lines and
        /// ordered by name.
        /// </summary>
        public IReadOnlyList<CustomerQuantity> CustomerBreakdown { get; init; } = Array.Empty<CustomerQuantity>();
    }

    public sealed class CustomerQuantity
    {
        /// <summary>
        /// Null for lines whose document has no customer; those are grouped under the name
        /// "(Unknown customer)".
        /// </summary>
        public Guid? CustomerId { get; init; }
        public required string CustomerName { get; init; }
        public required decimal Quantity { get; init; }
    }
}
