/*
 * Hosts a WebView page window that keeps its contents out of screen captures and watches for extra
 * displays. On every activation it turns on DWM composition and sets the window's display affinity
 * to Monitor, which shows the window only on a physical monitor. A 5-second System.Timers.Timer
 * asks the device coordinator for the active screen count, but only when the product's serial key
 * explicitly forbids a second screen. On detecting more than one screen it stops polling, warns
 * the user on the UI thread, and then navigates back or closes. Closing disposes the WebView,
 * stops the timer and notifies the view model.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.Pages;
using ObroZa.Client.Windows.PageModels;

namespace App2;

/// <summary>
/// ShowHtmlPage.xaml 的交互逻辑
/// </summary>
public partial class HtmlPageWindow : Window
{
    private readonly IBitDeviceCoordinator _bitDeviceCoordinator;
    [DllImport("user32.dll")] 
    private static extern bool SetWindowDisplayAffinity(nint hWnd, DisplayAffinity affinity);

    /// <summary>
    /// 桌面窗口管理器 (DWM) 使窗口有主题，enable 表示是否启用此效果
    /// </summary>
    /// <param name="enable"></param>
    /// <returns></returns>
    public static bool SetCompositionEnabled(bool enable)
    {
        // The HRESULT from DwmEnableComposition is not inspected, so true means only that the
        // native call did not throw, for example with a missing DLL.
        try
        {
            if (enable)
                DwmEnableComposition(DWM_EC_ENABLECOMPOSITION); //打开主题效果
            else
                DwmEnableComposition(DWM_EC_DISABLECOMPOSITION); //关闭主题效果

            return true;
        }
        catch
        {
            return false;
        }
    }
    
    /// <summary>
    /// DwmIsCompositionEnabled determines whether the Desktop Window Manager (DWM) composition is enabled.
    /// </summary>
    [DllImport("dwmapi.dll", PreserveSig = true)]
    static extern int DwmIsCompositionEnabled(out bool pfEnabled);

    /// <summary>
    /// DwmEnableComposition affects whether DWM composition is enabled or disabled.
    /// </summary>
    [DllImport("dwmapi.dll")]
    static extern uint DwmEnableComposition(uint uCompositionAction);

    /// <summary>
    /// 设置窗体显示关联（防止截屏）
    /// </summary>
    /// <param name="displayAffinity"></param>
    public void SetDisplayAffinity(DisplayAffinity displayAffinity)
    {
        // WindowInteropHelper yields the Win32 handle, which exists only after the window is
        // shown. The native call's result is ignored.
        SetWindowDisplayAffinity(new System.Windows.Interop.WindowInteropHelper(this).Handle, displayAffinity);
    }

    public enum DisplayAffinity : uint
    {
        None = 0x00000000,

        Monitor = 0x00000001,
    }
    // Windows constants
    private const uint DWM_EC_DISABLECOMPOSITION = 0;
    private const uint DWM_EC_ENABLECOMPOSITION = 1;

    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();

    private readonly System.Timers.Timer _timer = new System.Timers.Timer();
    /// <summary>
    /// Copied from the product's serial key settings. Only an explicit false triggers screen
    /// checks. Null and true both disable them.
    /// </summary>
    private bool? _allowSecondScreen = false;

    public HtmlPageWindow(ShowHtmlPageModel viewModel, IBitDeviceCoordinator bitDeviceCoordinator)
    {
        // DataContext is assigned before InitializeComponent so that XAML bindings resolve against
        // the view model as soon as they are created.
        DataContext = viewModel;
        InitializeComponent();
        _timer = new System.Timers.Timer(5000);
        _timer.Elapsed += OnTimerElapsed;
        _timer.Enabled = true;
        _timer.Start();
        this._bitDeviceCoordinator = bitDeviceCoordinator;
        _allowSecondScreen = viewModel.CurrentProduct.SerialKeyAllowSecondScreen;
    }

    /// <summary>
    /// view model
    /// </summary>
    public ShowHtmlPageModel ViewModel => (ShowHtmlPageModel)DataContext;
    /// <summary>
    /// Runs on every activation, when the window handle is guaranteed to exist, so the
    /// capture-exclusion affinity is reapplied each time the window comes to the front.
    /// </summary>
    void OnActivated(object sender, EventArgs e)
    {
        SetCompositionEnabled(true);
        
        bool isDWMEnabled = false;
        DwmIsCompositionEnabled(out isDWMEnabled);

        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    /// <summary>
    /// Set once extra screens are found, so that later timer ticks return immediately.
    /// </summary>
    bool _multipleScreensDetected = false;

    /// <summary>
    /// 检查是否有多个屏幕
    /// </summary>
    /// <returns></returns>
    private async Task CheckScreenAccessAsync(object sender, EventArgs e)
    {
        // For example, a key with AllowSecondScreen = null or true returns here on every tick
        // without querying the screens.
        if (_allowSecondScreen.HasValue == false || _allowSecondScreen.GetValueOrDefault() == true || _multipleScreensDetected)
        {
            return;
        }

        var screens = await _bitDeviceCoordinator.GetActiveScreens();
        if (screens > 1)
        {
            _timer.Stop();
            _timer.Enabled = false;
            // Elapsed fires on a thread-pool thread, so the message box and navigation are
            // marshalled to the window's Dispatcher.
            await this.Dispatcher.InvokeAsync(OnMultipleScreensDetected);
            _multipleScreensDetected = true;
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            WebView.Stop();
            WebView.Dispose();
            _timer.Stop();
            _timer.Enabled = false;
            ViewModel.OnPageDisappearing();
            base.OnClosing(e);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Elapsed needs a void-returning handler, so async void bridges it to the awaitable check.
    /// </summary>
    private async void OnTimerElapsed(object sender, ElapsedEventArgs e)
    {
        await CheckScreenAccessAsync(sender, e);
    }

    private void OnMultipleScreensDetected()
    {
        // 检查外屏并提示关闭
        MessageBox.Show("检测到外屏，请关闭！");

        ViewModel.OnPageDisappearing();
        // A view model that supports navigation goes back a page. Otherwise the window itself
        // closes.
        INavigationAware navigationAware = ViewModel as INavigationAware;
        if (navigationAware != null)
        {
            navigationAware.NavigateBack();
        }
        else
        {
            this.Close();
        }
    }
}
