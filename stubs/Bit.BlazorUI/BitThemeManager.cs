// Stand-in for Bit.BlazorUI (not served on NuGet): keeps the light/dark theme and marks it on <html>.
using Microsoft.JSInterop;

namespace Bit.BlazorUI;

/// <summary>A scoped service (the host registers it). The theme starts light.</summary>
public class BitThemeManager(IJSRuntime js)
{
    private bool _dark;

    /// <summary>
    /// Switches between light and dark, sets the bit-theme="dark|light" attribute on &lt;html&gt;, and returns
    /// the new theme as "Dark" or "Light" (the names the caller compares with).
    /// </summary>
    public async Task<string> ToggleDarkLightAsync()
    {
        _dark = !_dark;
        var theme = _dark ? "Dark" : "Light";
        try
        {
            await js.InvokeVoidAsync("document.documentElement.setAttribute", "bit-theme", theme.ToLowerInvariant());
        }
        catch (Exception e) when (e is JSException or InvalidOperationException or JSDisconnectedException)
        {
            // No page to mark (prerendering or gone): the stored theme still toggles.
        }
        return theme;
    }
}
