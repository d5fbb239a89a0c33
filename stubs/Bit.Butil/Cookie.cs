// Stand-in for the Bit.Butil package (not served here): browser cookies through document.cookie.
using Microsoft.JSInterop;

namespace Bit.Butil;

/// <summary>Writes and removes browser cookies (path "/") through bit-butil.js.</summary>
public class Cookie(IJSRuntime js)
{
    public async Task Set(ButilCookie cookie)
        => await js.InvokeVoidAsync("BitButil.cookie.set", cookie.ToCookieString());

    /// <summary>Expires the cookie of that name on path "/".</summary>
    public async Task Remove(string name)
        => await js.InvokeVoidAsync("BitButil.cookie.set", $"{Uri.EscapeDataString(name)}=; path=/; expires=Thu, 01 Jan 1970 00:00:00 GMT");
}

/// <summary>A cookie to write: a session cookie on path "/".</summary>
public class ButilCookie
{
    public string Name { get; set; } = "";
    public string? Value { get; set; }
    /// <summary>Left out of the cookie when null (the browser's default then applies).</summary>
    public SameSite? SameSite { get; set; }
    public bool Secure { get; set; }

    internal string ToCookieString()
    {
        var text = $"{Uri.EscapeDataString(Name)}={Uri.EscapeDataString(Value ?? "")}; path=/";
        if (SameSite is { } sameSite) text += "; samesite=" + sameSite.ToString().ToLowerInvariant();
        if (Secure) text += "; secure";
        return text;
    }
}

public enum SameSite
{
    Strict,
}
