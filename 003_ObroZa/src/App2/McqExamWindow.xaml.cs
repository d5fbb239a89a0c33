/*
 * Shows a multiple-choice exam in a WebView2 inside a WPF window bound to a ShowMCQExamPageModel,
 * and keeps the window out of screen captures the same way as the other exam windows. When a
 * navigation heads for the thank-you page, the handler asks the page model for a report address
 * and points the WebView at it.
 */
using Microsoft.Web.WebView2.Core;
using ObroZa.Client.Windows.PageModels;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace App2;

public partial class McqExamWindow : Window
{


    [DllImport("user32.dll")]
    static extern bool SetProcessDPIAware();

    public enum DisplayAffinity : uint
    {
        None = 0,
        Monitor
    }

    [DllImport("user32.dll")]
    static extern bool SetWindowDisplayAffinity(IntPtr hwnd, DisplayAffinity displayAffinity);

    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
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

    public ShowMCQExamPageModel PageModel => (ShowMCQExamPageModel)DataContext;

    public McqExamWindow(ShowMCQExamPageModel ViewModel)
    {

        // This is set before InitializeComponent so XAML bindings see the page model from the
        // start, and PageModel casts it back, which throws if DataContext is later replaced by
        // another type.
        DataContext = ViewModel;


        InitializeComponent();

        webView.NavigationStarting += SetupWebView2NavigationStartingAsync;
    }

    private async void SetupWebView2NavigationStartingAsync(object? sender, CoreWebView2NavigationStartingEventArgs e)
    {
        try
        {
            // This is a case-sensitive substring test, so the fragment anywhere in the URI,
            // including its query, triggers the report.
            if (e.Uri.Contains("/MCQExamThankYou"))
            {
                var display = this.webView;
                var report = await PageModel.ShowReport();
                // UriBuilder adds an http scheme when the report string has none, and setting
                // Source starts a new navigation that runs this handler again.
                display.Source = new UriBuilder(report).Uri;
            }
        }
        catch (Exception)
        {

        }
    }

}
