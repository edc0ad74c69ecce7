/*
 * Entity with only a nullable Guid Id; ICompanyService returns one.
 */
namespace Shared.Common.Entities;

public class Company
{
    public Guid? Id { get; set; }
}
