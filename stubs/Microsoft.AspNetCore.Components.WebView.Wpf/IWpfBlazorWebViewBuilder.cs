// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf (not served here): the builder AddWpfBlazorWebView returns.
using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.AspNetCore.Components.WebView.Wpf;

/// <summary>Returned by AddWpfBlazorWebView, for further configuration.</summary>
public interface IWpfBlazorWebViewBuilder
{
    /// <summary>The service collection being configured.</summary>
    IServiceCollection Services { get; }
}
