// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf (not served here): the DI registration AddWpfBlazorWebView.
namespace Microsoft.Extensions.DependencyInjection;

/// <summary>Registers the services a WPF BlazorWebView needs.</summary>
public static class WpfBlazorWebViewServiceCollectionExtensions
{
    /// <summary>
    /// Adds the base Blazor WebView services (from the served Microsoft.AspNetCore.Components.WebView
    /// package). The stand-in control never starts a renderer, so those services are registered
    /// but not driven.
    /// </summary>
    public static IServiceCollection AddWpfBlazorWebView(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        return services.AddBlazorWebView();
    }
}
