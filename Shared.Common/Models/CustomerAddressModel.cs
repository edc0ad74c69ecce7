/*
 * Read-only view over a CustomerAddress; GetEntity returns the same wrapped instance, not a copy.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class CustomerAddressModel(CustomerAddress customerAddress)
{
    private readonly CustomerAddress _customerAddress = customerAddress;

    public Guid? Id => _customerAddress.Id;
    public string Name => _customerAddress.Name;

    public CustomerAddress GetEntity() => _customerAddress;
}
