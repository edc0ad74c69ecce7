/*
 * Entity holding only a nullable Guid Id, which starts as null.
 */
namespace Shared.Common.Entities;

public class ActivityStatus
{
    public Guid? Id { get; set; }
}
