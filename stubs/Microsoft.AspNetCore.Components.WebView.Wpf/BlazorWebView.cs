// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf (not served here): the BlazorWebView control, hosting a bare WebView2 with no Blazor renderer.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.AspNetCore.Components.WebView;

namespace Microsoft.AspNetCore.Components.WebView.Wpf;

/// <summary>
/// A WPF control that would host Razor components in a WebView2. This stand-in keeps the
/// settings (services, host page, root components) and shows a plain WebView2 as its only
/// child, so code that configures <see cref="WebView"/> can run; it never loads the host page
/// and never renders a component.
/// </summary>
public class BlazorWebView : Control, IAsyncDisposable
{
    private readonly Microsoft.Web.WebView2.Wpf.WebView2 _webView = new();
    private bool _disposed;

    public BlazorWebView()
    {
        // The WebView2 is this control's one visual child, so it gets a window handle once the
        // control is shown and EnsureCoreWebView2Async can complete (on Windows with the runtime).
        AddVisualChild(_webView);
        AddLogicalChild(_webView);
    }

    private IServiceProvider? _services;

    /// <summary>Services for the Razor components and the application code; must be set before use.</summary>
    public IServiceProvider Services
    {
        get => _services ?? throw new InvalidOperationException($"{nameof(BlazorWebView)}.{nameof(Services)} has not been set.");
        set => _services = value ?? throw new ArgumentNullException(nameof(value));
    }

    /// <summary>Path of the host page among the application's static files, e.g. wwwroot/index.html. Kept, never loaded.</summary>
    public string? HostPage { get; set; }

    /// <summary>The root components to show in the host page; XAML fills it through the property-element syntax.</summary>
    public RootComponentsCollection RootComponents { get; } = new();

    /// <summary>The WebView2 control inside this control.</summary>
    public Microsoft.Web.WebView2.Wpf.WebView2 WebView => _webView;

    /// <summary>
    /// Raised when a link is about to load. Never raised by this stand-in, which has no
    /// Blazor navigation to intercept.
    /// </summary>
    public event EventHandler<UrlLoadingEventArgs>? UrlLoading { add { } remove { } }

    protected override int VisualChildrenCount => 1;

    protected override Visual GetVisualChild(int index) =>
        index == 0 ? _webView : throw new ArgumentOutOfRangeException(nameof(index));

    protected override System.Collections.IEnumerator LogicalChildren =>
        new[] { (object)_webView }.GetEnumerator();

    protected override Size MeasureOverride(Size constraint)
    {
        _webView.Measure(constraint);
        return _webView.DesiredSize;
    }

    protected override Size ArrangeOverride(Size arrangeBounds)
    {
        _webView.Arrange(new Rect(arrangeBounds));
        return arrangeBounds;
    }

    /// <summary>Disposes the inner WebView2. Safe to call more than once.</summary>
    public ValueTask DisposeAsync()
    {
        if (!_disposed)
        {
            _disposed = true;
            _webView.Dispose();
        }
        GC.SuppressFinalize(this);
        return ValueTask.CompletedTask;
    }
}
