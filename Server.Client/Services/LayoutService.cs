namespace Server.Client.Services;

/// <summary>State the layout shares with the pages: the busy overlay and the text typed or scanned anywhere on the page.</summary>
public class LayoutService
{
    private int _busyCount;

    public bool IsBusy => _busyCount > 0;

    public event Action? OnStateChanged;
    public event Action<string>? OnTextInputAction;

    /// <summary>Shows the busy overlay until the returned scope is disposed.</summary>
    public IDisposable BeginBusy()
    {
        _busyCount++;
        OnStateChanged?.Invoke();
        return new BusyScope(this);
    }

    public void BroadcastTextInput(string text) => OnTextInputAction?.Invoke(text);

    private sealed class BusyScope(LayoutService owner) : IDisposable
    {
        private bool _disposed;

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            owner._busyCount--;
            owner.OnStateChanged?.Invoke();
        }
    }
}
