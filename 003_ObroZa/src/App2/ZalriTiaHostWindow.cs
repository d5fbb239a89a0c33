/*
 * Shows the Blazor VodPlayer component in a WPF window hosted by a WebView, like the page host
 * window, but receives its arguments as an untyped object that must be a tuple of path, flag and
 * tracking service. Loading, the release-only browser restrictions, the close subscription and the
 * display affinity on activation work the same way. On closing, the window starts disposing the
 * WebView before the base close logic runs.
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
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Components.Pages.Players;
using ObroZa.Shared.Services;

namespace App2;

#pragma warning disable MA0048 // File name must match type name
public partial class ZalriTiaHostWindow : Window
#pragma warning restore MA0048 // File name must match type name
{
    private const uint WdaNone = 0;
    private const uint WdaMonitor = 1;
    private System.Action? _subscription;
    /// <summary>
    /// Nullable in its type but always assigned in the constructor, which the null-forgiving use in
    /// BlazorWindow_Loaded relies on.
    /// </summary>
    private readonly IServiceProvider? _serviceProvider;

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

    public ZalriTiaHostWindow(object arg, IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
        // Any other argument type throws InvalidCastException here, and a null argument passes the
        // cast but throws on first access to Item1.
        var arg2 = (Tuple<string, bool, IContentTrackingService>)arg;
        
        // Keys come from nameof on the root component, VodPlayer, so they stay in step with its
        // parameter names; the ordinal comparer requires exact case.
        var parameters = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            [nameof(VodPlayer.Source)] = arg2.Item1,
            [nameof(VodPlayer.IsSerialKeyAllowSecondScreen)] = arg2.Item2,
            [nameof(VodPlayer.TrackingService)] = arg2.Item3
        };
        // The parameters are built before this call, but they are only handed to RootComponent
        // once InitializeComponent has created it.
        InitializeComponent();
        AppRenderMode.IsBlazorHybrid = true;
        WebView.Services = serviceProvider;
        RootComponent.Parameters = parameters;
        WebView.Loaded += BlazorWindow_Loaded;
    }

    void OnWindowActivated(object? sender, EventArgs e)
    {
        // Composition has to be on for the display affinity to take effect, so it is requested
        // first; the returned status and the queried state are both discarded.
        SetCompositionEnabled(true);
        DwmIsCompositionEnabled(out _);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }
    
    async void BlazorWindow_Loaded(object? sender, RoutedEventArgs e)
    {
        // ConfigureAwait(true) keeps the settings changes and event hookup on the UI thread, after
        // CoreWebView2 exists.
        await WebView.WebView.EnsureCoreWebView2Async().ConfigureAwait(true);
        if (BuildConfiguration.IsRelease())
        {
            WebView.WebView.CoreWebView2.Settings.IsZoomControlEnabled = false;
            WebView.WebView.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        }
        // The provider is looked up again here, because this window keeps no pub-sub field of its
        // own.
        _subscription = _serviceProvider!.GetRequiredService<IPubSubService>().Subscribe("<close-topic>", CloseWindowAsync);
        WebView.WebView.NavigationCompleted += OnNavigationCompleted;
    }

    private async Task CloseWindowAsync(object? message)
    {
        Close();
    }

    async void OnNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        await WebView.WebView.ExecuteScriptAsync("<script>").ConfigureAwait(true);
    }
    
    protected override void OnClosing(CancelEventArgs e)
    {
        // The returned ValueTask is not awaited, so base.OnClosing runs without waiting for
        // disposal to finish.
        WebView.DisposeAsync();
        base.OnClosing(e);
    }

    /// <summary>
    /// Values match the Win32 WDA_NONE and WDA_MONITOR constants; the uint base type matches the
    /// DWORD the native call takes.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        None = 0,
        Monitor = 1,
    }
}
