/*
 * Hosts a Blazor component in a WPF window and shields it with Windows display affinity. The
 * constructor builds a dedicated service provider for the BlazorWebView, applies the saved
 * language, handles the restart event, locks down WebView2 settings in release builds and passes
 * the view model's meeting request to the root component. On every activation the window
 * re-enables desktop composition and sets monitor-only display affinity.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.AspNetCore.Components.WebView.Wpf;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Components.Pages.Zoom;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Client.Windows.Services;
using ObroZa.Shared.Services;
using Application = System.Windows.Application;
using Window = System.Windows.Window;

namespace ObroZa.Client.Windows.Pages;

public partial class ZoomWindow : Window
{
    /// <summary>
    /// Values passed to SetWindowDisplayAffinity; Monitor asks Windows to show the window's content
    /// only on a monitor, keeping it out of screen captures.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        None = 0,
        Monitor = 1
    }

    private const uint DWM_EC_DISABLECOMPOSITION = 0;
    private const uint DWM_EC_ENABLECOMPOSITION = 1;

    [DllImport("user32.dll")]
    private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity dwAffinity);

    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();

    [DllImport("dwmapi.dll")]
    private static extern int DwmIsCompositionEnabled(out bool enabled);

    [DllImport("dwmapi.dll")]
    private static extern uint DwmEnableComposition(uint compositionAction);

    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        var handle = new WindowInteropHelper(this).Handle;
        SetWindowDisplayAffinity(handle, displayAffinity);
    }

    /// <summary>
    /// A true result only means that no exception was raised.
    /// </summary>
    public static bool EnableComposition(bool enable)
    {
        try
        {
            if (enable)
                DwmEnableComposition(DWM_EC_ENABLECOMPOSITION);
            else
                DwmEnableComposition(DWM_EC_DISABLECOMPOSITION);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The cast throws if DataContext is ever set to something other than a ZoomPageModel.
    /// </summary>
    public ZoomPageModel ViewModel => (ZoomPageModel)DataContext;

    public ZoomWindow(ZoomPageModel viewModel)
    {
        // This must be set first because ViewModel reads DataContext when the component parameters
        // are built at the end.
        DataContext = viewModel;

        AppRenderMode.IsBlazorHybrid = true;

        var serviceCollection = new ServiceCollection();
        Program.ConfigureServices(serviceCollection);
        // This must run before WebView and ComponentHost, which are created from the XAML, are
        // used.
        InitializeComponent();
        WebView.Services = serviceCollection.BuildServiceProvider();

        var cultureInfoManager = WebView.Services.GetRequiredService<CultureInfoManager>();
        cultureInfoManager.SetCurrentCulture(Application.Current.Properties["Language"]?.ToString());

        var pubSubService = WebView.Services.GetRequiredService<IPubSubService>();
        // A restart shuts down the WPF application and then starts a new process through Windows
        // Forms.
        pubSubService.Subscribe(PubSubEvent.RESTART, async user =>
        {
            Application.Current.Shutdown();
            System.Windows.Forms.Application.Restart();
        });

        WebView.Loaded += async (s, e) =>
        {
            // CoreWebView2 stays null until this initialization finishes.
            await WebView.WebView.EnsureCoreWebView2Async();

            var webView2 = WebView.WebView.CoreWebView2;

            if (BuildConfiguration.IsRelease())
            {
                webView2.Settings.IsZoomControlEnabled = false;
                webView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            }

            WebView.WebView.NavigationCompleted += async (sender, args) =>
            {
                await WebView.WebView.ExecuteScriptAsync("");
            };
        };

        ComponentHost.Parameters = new Dictionary<string, object?>
        {
            {
                nameof(ZoomPage.ZoomMeetingRequest), ViewModel.MeetingRequest
            }
        };
    }

    /// <summary>
    /// The window handle exists by the time the window is activated, so the affinity call targets a
    /// real window.
    /// </summary>
    private void ZoomWindow_OnActivated(object? sender, EventArgs e)
    {
        EnableComposition(true);
        DwmIsCompositionEnabled(out _);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    protected override void OnInitialized(EventArgs e)
    {
        base.OnInitialized(e);
    }
}
