/*
 * Lists customers, untracked, narrowed by optional search text and by whether they have an open
 * customer order.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Services;

public class CustomerService(AppDbContext db) : ICustomerService
{
    public Task<List<Customer>> GetAllAsync(CustomerFilter filter, string[]? includes = null)
    {
        var query = db.Customers.AsNoTracking().WithIncludes(includes);
        if (!string.IsNullOrWhiteSpace(filter.SearchText))
        {
            // Trimmed and lower-cased on both sides, so " ABC " matches any name containing "abc"
            // in any case.
            var text = filter.SearchText.Trim().ToLower();
            query = query.Where(c => c.Name.ToLower().Contains(text));
        }
        if (filter.HasPendingOrders.HasValue)
        {
            // Pending orders: open customer orders (EC).
            var withOrders = db.Documents.Where(d => !d.IsDeleted && d.DocumentType!.Code == "EC"
                    && EF.Property<Guid?>(d, "DocumentStatusId") == DocumentStatus.OpenId)
                .Select(d => EF.Property<Guid?>(d, "CustomerId"));
            // withOrders stays a query, so Contains becomes a subquery. True keeps customers with
            // an open EC document, false keeps the rest, and null skips this filter.
            query = filter.HasPendingOrders.Value
                ? query.Where(c => withOrders.Contains(c.Id))
                : query.Where(c => !withOrders.Contains(c.Id));
        }
        return query.ToListAsync();
    }
}
