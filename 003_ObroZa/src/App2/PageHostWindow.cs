/*
 * Hosts the Blazor VodPlayer component in a WPF window through a WebView, passing it the file
 * path, second-screen flag and tracking service from a ShowPageRequest. The constructor builds the
 * component parameters and resolves the pub-sub service. Once the WebView loads, the browser core
 * is initialized, release builds lose zoom and browser shortcuts, and a pub-sub topic can close
 * the window. On activation the window keeps its content to the monitor, and on closing it
 * publishes two notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using ObroZa.Client.Core.Components.Pages.Players;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services;

namespace App2;

#pragma warning disable MA0048 // File name must match type name
public partial class PageHostWindow : Window
#pragma warning restore MA0048 // File name must match type name
{
    private const uint WdaNone = 0;
    private const uint WdaMonitor = 1;
    private readonly IPubSubService _pubSubService;
    private System.Action? _subscription;
    private readonly IServiceProvider _serviceProvider;

    [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
    private static extern bool SetWindowDisplayAffinity(nint hWnd, DisplayAffinity displayAffinity);

    [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
    private static extern bool SetProcessDPIAware();

    [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
    private static extern int DwmIsCompositionEnabled(out bool enabled);

    [DllImport("dwmapi.dll", EntryPoint = "DwmEnableComposition")]
    private static extern uint DwmEnableComposition(uint compositionAction);

    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        SetWindowDisplayAffinity(new WindowInteropHelper(this).Handle, displayAffinity);
    }

    /// <summary>
    /// The HRESULT from DwmEnableComposition is ignored, so true only means no exception was
    /// thrown, such as for a missing DLL or entry point.
    /// </summary>
    public static bool SetCompositionEnabled(bool enable)
    {
        try
        {
            if (enable)
            {
                DwmEnableComposition(1);
            }
            else
            {
                DwmEnableComposition(0);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike the ZalriTia window, takes a typed ShowPageRequest, so a wrong argument type fails at
    /// compile time rather than at run time.
    /// </summary>
    public PageHostWindow(ShowPageRequest arg, IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
        // A null IsSSAllowed reaches the component as false.
        var parameters = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            [nameof(VodPlayer.Source)] = arg.FilePath,
            [nameof(VodPlayer.IsSerialKeyAllowSecondScreen)] = arg.IsSSAllowed ?? false,
            [nameof(VodPlayer.TrackingService)] = arg.TrackingService
        };
        // RootComponent and WebView are set up by InitializeComponent, so their properties can
        // only be assigned after this call.
        InitializeComponent();
        AppRenderMode.IsBlazorHybrid = true;
        // GetRequiredService throws if IPubSubService is not registered, so construction fails
        // early; the field lets OnClosing publish without another lookup.
        _pubSubService = serviceProvider.GetRequiredService<IPubSubService>();
        WebView.Services = serviceProvider;
        RootComponent.Parameters = parameters;
        WebView.Loaded += BlazorWindow_Loaded;
    }

    /// <summary>
    /// Composition is enabled before the affinity is set because display affinity only takes effect
    /// while DWM composition is on; Monitor then shows the window as black in screen captures.
    /// </summary>
    void OnWindowActivated(object? sender, EventArgs e)
    {
        SetCompositionEnabled(true);
        DwmIsCompositionEnabled(out _);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    void OnWebViewUnloaded(object? sender, RoutedEventArgs e)
    {
    }

    async void BlazorWindow_Loaded(object? sender, RoutedEventArgs e)
    {
        // CoreWebView2 is null until this await completes; ConfigureAwait(true) resumes on the UI
        // thread that owns the WebView.
        await WebView.WebView.EnsureCoreWebView2Async().ConfigureAwait(true);
        if (BuildConfiguration.IsRelease())
        {
            WebView.WebView.CoreWebView2.Settings.IsZoomControlEnabled = false;
            WebView.WebView.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        }
        _subscription = _serviceProvider.GetRequiredService<IPubSubService>().Subscribe("<close-topic>", CloseWindowAsync);
        WebView.WebView.NavigationCompleted += OnNavigationCompleted;
    }

    private async Task CloseWindowAsync(object? message)
    {
        Close();
    }

    async void OnNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        // Runs after every completed navigation, whether or not it succeeded.
        await WebView.WebView.ExecuteScriptAsync("<script>").ConfigureAwait(true);
    }
    
    protected override void OnClosing(CancelEventArgs e)
    {
        // Both notifications go out before base.OnClosing raises Closing, so they are sent even if
        // a Closing handler cancels the close.
        _pubSubService.Publish("<closing-event-1>", "");
        _pubSubService.Publish("<closing-event-2>", "");
        base.OnClosing(e);
    }

    public enum DisplayAffinity : uint
    {
        None = 0,
        Monitor = 1,
    }
}
