/*
 * Declares IUOMService, an interface with no members declared.
 */
namespace Shared.Interfaces;

public interface IUOMService
{
}
