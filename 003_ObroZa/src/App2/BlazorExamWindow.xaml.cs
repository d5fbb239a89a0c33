/*
 * Hosts a Blazor exam view in a WPF window and keeps that window out of screen captures. The
 * constructor shares the caller's service provider with the BlazorWebView and passes the exam id
 * to the root component as its only parameter. Once the control has loaded, the WebView2 core is
 * initialised, zoom and browser shortcut keys are turned off in release builds, and a handler that
 * reads the page HTML after each navigation is attached. Each time the activation handler runs, it
 * re-enables DWM composition and sets the window's display affinity to Monitor.
 */
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Wpf;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using ObroZa.Shared.Services;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace App2;

public partial class BlazorExamWindow : Window
{
    [DllImport("user32.dll")]
    static extern bool SetProcessDPIAware();

    /// <summary>
    /// None (0) lets the window be captured normally, while Monitor (1) keeps it visible on screen
    /// but blank in screen captures, matching the Win32 display-affinity flags.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        None = 0,
        Monitor
    }

    [DllImport("user32.dll")]
    static extern bool SetWindowDisplayAffinity(IntPtr hwnd, DisplayAffinity displayAffinity);

    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        // The HWND exists only after the window's source is created, so before that Handle is zero
        // and no window is affected.
        var wih = new WindowInteropHelper(this);
        SetWindowDisplayAffinity(wih.Handle, displayAffinity);
    }

    [DllImport("dwmapi.dll")]
    static extern int DwmIsCompositionEnabled(out bool pfEnabled);

    [DllImport("dwmapi.dll")]
    static extern uint DwmEnableComposition(uint uCompositionAction);

    public static bool TrySetComposition(bool enable)
    {
        try
        {
            // A true result means only that the call did not throw, for example from a missing DLL
            // or entry point; the returned HRESULT is not checked.
            DwmEnableComposition(enable ? 1u : 0);
            return true;
        }
        catch
        {
            // ignored
        }
        return false;
    }

    private void MainWindow_Activated(object sender, EventArgs e)
    {

        TrySetComposition(true);
        DwmIsCompositionEnabled(out bool compositionEnabled);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    readonly IServiceProvider _serviceProvider;
    WebView2 webView;

    public BlazorExamWindow(int examId, IServiceProvider serviceProvider)
    {
        InitializeComponent();
        _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));

        webView = new WebView2();
        // The parameter name comes from the resource table, and the exam id is its value.
        var parameters = new Dictionary<string, object> { { ResourceStrings.GetString(15805), examId } };
        blazorWebView.Services = serviceProvider;
        rootComponent.Parameters = parameters;

        blazorWebView.Loaded += OnBlazorWebViewLoaded;
    }

    private async void OnBlazorWebViewLoaded(object? sender, RoutedEventArgs e)
    {
        // CoreWebView2 stays null until this await finishes, so the settings can only be read
        // afterwards.
        await blazorWebView.WebView.EnsureCoreWebView2Async();
        var settings = blazorWebView.WebView.CoreWebView2.Settings;

        if (BuildConfiguration.IsRelease())
        {
            settings.IsZoomControlEnabled = false;
            settings.AreBrowserAcceleratorKeysEnabled = false;
        }

        // Subscribe to the NavigationCompleted event separately
        blazorWebView.WebView.NavigationCompleted += this.WebView_NavigationCompleted;
    }

    private async void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        var output = await blazorWebView.WebView.ExecuteScriptAsync("document.documentElement.outerHTML;");
    }
}
