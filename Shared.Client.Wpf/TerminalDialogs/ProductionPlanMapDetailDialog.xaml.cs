/*
 * Loads its XAML, then binds to the given view model by making it the window's data context.
 */
using Shared.Client.Wpf.ViewModels;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductionPlanMapDetailDialog : Window
{
    public ProductionPlanMapDetailDialog(ProductionPlanMapDetailViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
