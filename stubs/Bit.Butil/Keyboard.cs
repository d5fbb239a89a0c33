// Stand-in for the Bit.Butil package (not served here): keyboard shortcuts that call back into .NET.
using Microsoft.JSInterop;

namespace Bit.Butil;

/// <summary>
/// Registers keydown shortcuts on the document. Each one calls its handler through a
/// DotNetObjectReference; disposing removes every shortcut this instance added.
/// </summary>
public class Keyboard(IJSRuntime js) : IAsyncDisposable
{
    private readonly Dictionary<string, Func<Task>> _handlers = [];
    private DotNetObjectReference<Keyboard>? _self;

    /// <summary>
    /// Calls <paramref name="handler"/> when a key whose KeyboardEvent.key or .code equals
    /// <paramref name="key"/> is pressed with exactly <paramref name="modifiers"/> held.
    /// </summary>
    /// <param name="preventDefault">Stop the browser's own action for the key.</param>
    /// <param name="stopPropagation">Stop the event reaching other listeners.</param>
    /// <param name="repeat">Also fire for auto-repeat while the key is held.</param>
    public async Task Add(string key, Func<Task> handler, ButilModifiers modifiers, bool preventDefault, bool stopPropagation, bool repeat)
    {
        var id = Guid.NewGuid().ToString("N");
        _handlers[id] = handler;
        _self ??= DotNetObjectReference.Create(this);
        await js.InvokeVoidAsync("BitButil.keyboard.add", id, key, (int)modifiers, preventDefault, stopPropagation, repeat, _self);
    }

    /// <summary>Called by bit-butil.js when a registered shortcut fires; not for .NET callers.</summary>
    [JSInvokable]
    public Task InvokeHandler(string id) => _handlers.TryGetValue(id, out var handler) ? handler() : Task.CompletedTask;

    public async ValueTask DisposeAsync()
    {
        GC.SuppressFinalize(this);
        if (_handlers.Count > 0)
        {
            try { await js.InvokeVoidAsync("BitButil.keyboard.remove", [_handlers.Keys.ToArray()]); }
            catch (JSDisconnectedException) { } // the page is gone, and its listeners with it
        }
        _handlers.Clear();
        _self?.Dispose();
        _self = null;
    }
}

/// <summary>Modifier keys that must be held (bit-butil.js: Alt 1, Ctrl 2, Meta 4, Shift 8).</summary>
[Flags]
public enum ButilModifiers
{
    None = 0,
}
