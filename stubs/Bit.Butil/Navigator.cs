// Stand-in for the Bit.Butil package (not served here): the browser's navigator object.
using Microsoft.JSInterop;

namespace Bit.Butil;

public class Navigator(IJSRuntime js)
{
    /// <summary>navigator.onLine: false when the browser knows it has no network.</summary>
    public async Task<bool> IsOnLine() => await js.InvokeAsync<bool>("BitButil.navigator.isOnLine");
}
