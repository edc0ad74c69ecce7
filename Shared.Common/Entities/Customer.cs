/*
 * Customer with a name and an address list created empty, not null.
 */
namespace Shared.Common.Entities;

public class Customer
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public List<CustomerAddress> CustomerAddresses { get; set; } = new();
}
