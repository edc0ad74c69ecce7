/*
 * Pairs a fixed item and label with a Count that the toolkit makes settable and observable.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class OptionWithCount<T>(T? item, string label, decimal count) : ObservableObject
{
    public T? Item { get; } = item;

    public string Label { get; } = label;

    [ObservableProperty]
    private decimal count = count;
}
