using Data.Entities.Enums;

namespace Data.Entities.Workflow;

/// <summary>The movement directions under the name the inventory queries use.</summary>
public static class MovimentDirection
{
    public const StockMovementDirection Input = StockMovementDirection.Input;
    public const StockMovementDirection Output = StockMovementDirection.Output;
}
