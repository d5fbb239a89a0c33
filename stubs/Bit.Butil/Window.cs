// Stand-in for the Bit.Butil package (not served here): the browser window's leave-page warning.
using Microsoft.JSInterop;

namespace Bit.Butil;

public class Window(IJSRuntime js)
{
    /// <summary>Makes the browser ask before the page is closed or left.</summary>
    public async Task AddBeforeUnload() => await js.InvokeVoidAsync("BitButil.window.addBeforeUnload");

    /// <summary>Stops asking; does nothing once the page has gone.</summary>
    public async Task RemoveBeforeUnload()
    {
        try { await js.InvokeVoidAsync("BitButil.window.removeBeforeUnload"); }
        catch (JSDisconnectedException) { }
    }
}
