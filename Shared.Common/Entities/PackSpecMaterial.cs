/*
 * Material entry tied to an optional PackSpecLevel, with a nullable Id.
 */
namespace Shared.Common.Entities;

public class PackSpecMaterial
{
    public Guid? Id { get; set; }
    public PackSpecLevel? PackSpecLevel { get; set; }
}
