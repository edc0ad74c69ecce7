/*
 * Lets code on any thread run an action on the UI thread.
 */
namespace Shared.Ui.Interfaces;

public interface IUIThreadHelper
{
    void RunOnUIThread(Action action);
}
