/*
 * Chains one string Include per dotted path onto a query; a null list returns the query unchanged.
 */
using Microsoft.EntityFrameworkCore;

namespace Server.Services;

internal static class QueryExtensions
{
    /// <summary>Applies dotted include paths ("DocumentLines.Product.ProductType").</summary>
    public static IQueryable<T> WithIncludes<T>(this IQueryable<T> query, IEnumerable<string>? includes) where T : class
    {
        foreach (var include in includes ?? [])
            query = query.Include(include);
        return query;
    }
}
