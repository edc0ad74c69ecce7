/*
 * Laying house of a supplier, linked by SupplierId, with a producer code.
 */
namespace Shared.Common.Entities;

public class SupplierLayingHouse
{
    public Guid? Id { get; set; }
    public Guid? SupplierId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
}
