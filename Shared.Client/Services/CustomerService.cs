// Forwards each call through IApiClient to the server (written by a script from the interface).
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using static Shared.Client.Services.ApiClientExtensions;

namespace Shared.Client.Services;

public class CustomerService(IApiClient api) : ICustomerService
{
    public Task<List<Customer>> GetAllAsync(CustomerFilter filter, string[]? includes = null) =>
        api.CallAsync<List<Customer>>(nameof(ICustomerService), nameof(GetAllAsync), Arg(filter), Arg(includes));
}
