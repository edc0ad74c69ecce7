/*
 * Address entity with a nullable Id and a Name that starts empty.
 */
namespace Shared.Common.Entities;

public class CustomerAddress
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
