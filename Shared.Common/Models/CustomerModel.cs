/*
 * Read-only view of a Customer whose address models are built once, at construction; later edits
 * to the entity's address list don't reach them.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class CustomerModel(Customer customer)
{
    private readonly Customer _customer = customer;

    public Guid? Id => _customer.Id;
    public string Name => _customer.Name;
    public List<CustomerAddressModel> CustomerAddresses { get; } = customer.CustomerAddresses.Select(a => new CustomerAddressModel(a)).ToList();

    public Customer GetEntity() => _customer;
}
