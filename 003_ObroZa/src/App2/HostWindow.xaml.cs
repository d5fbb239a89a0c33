using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Services;
using Microsoft.AspNetCore.Components.WebView;

namespace App2;

/// <summary>
/// Interaktionslogik für HostWindow.xaml
/// </summary>
public partial class HostWindow : Window
{
    ServiceProvider serviceProvider;

    private const uint DWM_EC_DISABLECOMPOSITION = 0;
    private const uint DWM_EC_ENABLECOMPOSITION = 1;

    public HostWindow(object arg, IServiceProvider serviceProvider)
    {
        InitializeComponent();

        AppRenderMode.IsBlazorHybrid = true;

        var (height, width, maximized) = (Tuple<int, int, bool>)arg;
        var initParams = new Dictionary<string, object?>
            {
                    {"ApiBasepath", height},
                    {"AppTheme", width},
                    {"AppMaximized", maximized},
            };

        BlazorView.Services = serviceProvider;
        RootComponentHost.Parameters = initParams;
        // The handler finishes WebView2 setup once the control is loaded, because its CoreWebView2
        // is not available any earlier.
        BlazorView.Loaded += CustomerPortalWindow_LoadedBlazorWebView;
    }

    /// <summary>
    /// Each time the window is activated, it tries to turn on DWM composition and reads the
    /// composition state without using the result. It then sets the display affinity to Monitor, so
    /// the window's content is shown only on a monitor and is excluded from screen capture.
    /// </summary>
    private void CustomerPortalWindow_Activated(object? sender, EventArgs e)
    {
        TryEnableComposition(true);
        DwmIsCompositionEnabled(out _);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }
    private async void CustomerPortalWindow_LoadedBlazorWebView(object sender, RoutedEventArgs e)
    {
        // CoreWebView2 stays null until this await finishes, so the settings can only be read
        // after it.
        await BlazorView.WebView.EnsureCoreWebView2Async();
        var settings = this.BlazorView.WebView.CoreWebView2.Settings;
        if (BuildConfiguration.IsRelease())
        {
            settings.IsZoomControlEnabled = false;
            settings.AreBrowserAcceleratorKeysEnabled = false;
        }
        // The flag is captured by the handler below, so only the first completed navigation
        // triggers a reload. The navigation caused by that reload finds the flag set and returns.
        var reloaded = false;
        BlazorView.WebView.NavigationCompleted += async (_, _) =>
        {
            if (reloaded) return;
            reloaded = true;
            await BlazorView.WebView.ExecuteScriptAsync("window.location.reload();");
        };
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        // The WebView is disposed before the base closing logic runs.
        BlazorView.WebView.Dispose();
        base.OnClosing(e);
    }

    public enum DisplayAffinity : uint
    {
        None = 0x00,
        Monitor = 0x01,
    }

    [DllImport("user32.dll")]
    static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity displayAffinity);

    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        SetWindowDisplayAffinity(new WindowInteropHelper(this).Handle, displayAffinity);
    }

    [DllImport("dwmapi.dll")]
    private static extern int DwmIsCompositionEnabled(out bool enabled);

    /// <summary>
    /// The method returns true whenever the native call does not throw. It ignores the value
    /// DwmEnableComposition returns, so true does not prove that composition changed. It returns
    /// false when the call throws, for example if the DLL or entry point cannot be found.
    /// </summary>
    public static bool TryEnableComposition(bool enable)
    {
        try
        {
            DwmEnableComposition(enable ? DWM_EC_ENABLECOMPOSITION : DWM_EC_DISABLECOMPOSITION);
            return true;
        }
        catch
        {
            return false;
        }
    }

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool SetProcessDPIAware();

    [DllImport("dwmapi.dll")]
    private static extern uint DwmEnableComposition(uint uCompositionAction);
}
