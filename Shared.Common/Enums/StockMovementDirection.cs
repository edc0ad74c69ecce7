/*
 * Two directions, Input as 0 and Output as 1, in namespace Data.Entities.Enums.
 */
namespace Data.Entities.Enums;

public enum StockMovementDirection
{
    Input,
    Output,
}
