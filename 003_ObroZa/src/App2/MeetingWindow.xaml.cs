/*
 * Hosts a meeting view in a BlazorWebView inside a WPF window whose DataContext is a
 * ShowMeetingPageModel, with the same DWM composition and display-affinity calls as the exam
 * windows. URLs whose host is anything other than "app" are opened inside the WebView instead of
 * being handed off.
 */
using ObroZa.Client.Windows.PageModels;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace App2;

public partial class MeetingWindow : Window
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
        // This runs again on every activation, so the window stays blank in screen captures
        // whenever it is active.
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    public ShowMeetingPageModel PageModel => (ShowMeetingPageModel)DataContext;

    public MeetingWindow(ShowMeetingPageModel ViewModel)
    {
        // It is assigned before InitializeComponent so bindings resolve against the page model,
        // and PageModel throws if DataContext later holds another type.
        DataContext = ViewModel;

        InitializeComponent();

            // Handle URL loads
            BlazorView.UrlLoading += (sender, eventArgs) =>
            {
                // The host is compared exactly, and for "app" the strategy is left as the control
                // set it. Any other host, which BlazorWebView would by default open in the
                // external browser, loads in the WebView.
                if (eventArgs.Url.Host != "app")
                {
                    // Load external urls inside the WebView as well
                    eventArgs.UrlLoadingStrategy = Microsoft.AspNetCore.Components.WebView.UrlLoadingStrategy.OpenInWebView;
                }
            };

    }
}
