/*
 * Declares a repository interface that has no members to implement.
 */
namespace Shared.DB.Interfaces;

public interface IStockTrackingTypeRepository
{
}
