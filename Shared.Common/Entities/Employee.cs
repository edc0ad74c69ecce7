/*
 * Employee entity with a nullable Id and an optional string Code.
 */
namespace Shared.Common.Entities;

public class Employee
{
    public Guid? Id { get; set; }
    public string? Code { get; set; }
}
