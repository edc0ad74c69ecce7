/*
 * Handling unit identified by a string identifier that starts empty.
 */
namespace Shared.Common.Entities;

public class HandlingUnit
{
    public Guid? Id { get; set; }
    public string HandlingUnitIdentifier { get; set; } = string.Empty;
}
