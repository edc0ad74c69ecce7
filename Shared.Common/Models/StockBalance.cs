/*
 * Four decimal stock totals held side by side; nothing here computes them.
 */
namespace Shared.Common.Models;

public class StockBalance
{
    public decimal OnHand { get; set; }
    public decimal Incoming { get; set; }
    public decimal InTransit { get; set; }
    public decimal Outgoing { get; set; }
}
