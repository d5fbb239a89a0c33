// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf (not served here): the UrlLoading event arguments and strategy, which the real package defines in namespace Microsoft.AspNetCore.Components.WebView.
namespace Microsoft.AspNetCore.Components.WebView;

/// <summary>How a link that is about to load should be opened.</summary>
public enum UrlLoadingStrategy
{
    /// <summary>Open the URL inside the web view.</summary>
    OpenInWebView,
}

/// <summary>Arguments of <c>BlazorWebView.UrlLoading</c>.</summary>
public class UrlLoadingEventArgs : EventArgs
{
    public UrlLoadingEventArgs(Uri url, UrlLoadingStrategy urlLoadingStrategy)
    {
        Url = url;
        UrlLoadingStrategy = urlLoadingStrategy;
    }

    /// <summary>The URL about to load.</summary>
    public Uri Url { get; }

    /// <summary>How to open <see cref="Url"/>; a handler may change it.</summary>
    public UrlLoadingStrategy UrlLoadingStrategy { get; set; }
}
