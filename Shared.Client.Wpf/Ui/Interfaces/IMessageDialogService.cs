/*
 * An empty interface: it declares no members for implementers to provide.
 */
namespace Shared.Ui.Interfaces;

public interface IMessageDialogService
{
}
