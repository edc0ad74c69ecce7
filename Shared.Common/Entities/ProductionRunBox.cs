/*
 * Entity holding only a nullable Guid Id, unset by default.
 */
namespace Shared.Common.Entities;

public class ProductionRunBox
{
    public Guid? Id { get; set; }
}
