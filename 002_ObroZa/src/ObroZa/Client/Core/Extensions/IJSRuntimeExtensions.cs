using ObroZa.Client.Core;

namespace Microsoft.JSInterop;

public static class IJSRuntimeExtensions
{
    /// <summary>
    /// Calls the host page's setBodyOverflow(hidden): true hides the body's overflow so the page
    /// stops scrolling under an open panel, false gives the scrolling back.
    /// </summary>
    public static ValueTask SetBodyOverflow(this IJSRuntime jsRuntime, bool hidden)
    {
        return jsRuntime.InvokeVoidAsync(JSInteropFunctions.SetBodyOverflow, hidden);
    }
}
