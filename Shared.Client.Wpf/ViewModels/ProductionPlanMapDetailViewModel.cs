/*
 * Holds one product and fills an observable list with its stock levels, fetched once from the
 * inventory service while the view model is being built.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>The stock levels of one product, shown by ProductionPlanMapDetailDialog.</summary>
public partial class ProductionPlanMapDetailViewModel : ObservableObject
{
    public Product Product { get; }

    public ObservableCollection<StockLevel> StockLevels { get; } = [];

    public ProductionPlanMapDetailViewModel(Product product)
    {
        Product = product;
        // Not awaited: construction returns at once and the list stays empty until the fetch
        // completes.
        LoadAsync();
    }

    private async Task LoadAsync()
    {
        var stockLevels = await ServiceLocator.GetRequiredService<IInventoryService>()
            .GetStockLevelsAsync(new InventoryFilter { ProductId = Product.Id });

        // Changes to the bound collection are marshalled to the UI thread, since the await may
        // resume on another thread.
        ServiceLocator.GetRequiredService<IUIThreadHelper>().RunOnUIThread(() =>
        {
            StockLevels.Clear();
            foreach (var stockLevel in stockLevels)
                StockLevels.Add(stockLevel);
        });
    }
}
