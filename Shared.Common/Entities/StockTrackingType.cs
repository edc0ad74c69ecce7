/*
 * Tracking type identified by a Code that starts as empty.
 */
namespace Shared.Common.Entities;

public class StockTrackingType
{
    public Guid? Id { get; set; }
    public string Code { get; set; } = string.Empty;
}
