/*
 * Entity holding only a nullable Guid Id, null by default.
 */
namespace Shared.Common.Entities;

public class ProductEggSizeMapping
{
    public Guid? Id { get; set; }
}
