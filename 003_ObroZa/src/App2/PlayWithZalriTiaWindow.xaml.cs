/*
 * Shows a PDF from a container opened with a key, keeping the viewer hidden until the product and
 * open-count checks pass. The constructor opens the container, reads the file into a stream, loads
 * it into the viewer, and then runs LoadPageContent. LoadPageContent checks expiry and remaining
 * opens, records analytics, and then either reveals the viewer or closes the window. A five-second
 * timer runs CheckDevice, which closes the window when a second screen is active and the product
 * forbids one. On activation the window limits its content to the monitor. Closing stops the timer
 * and releases the stream and the container.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Services.Contracts;
using Syncfusion.Pdf.Parsing;
using System.Runtime.InteropServices;
using System.Windows;

namespace App2;

/// <summary>
/// Interaktionslogik für PlayWithZalriTiaWindow.xaml
/// </summary>
public partial class PdfPageWindow : Window
{
    #region Fields

    /// <summary>
    /// Action codes passed to DwmEnableComposition by SetCompositionEnabled.
    /// </summary>
    private const uint DwmEcDisableComposition = 0;
    private const uint DwmEcEnableComposition = 1;

    IDataService _dataService;
    IStorageService _storageService;
    IBitDeviceCoordinator _bitDeviceCoordinator;
    IContainerService _containerService;
    /// <summary>
    /// Set once the second-screen notice has been shown, so later timer ticks that are already
    /// queued return early instead of showing it again.
    /// </summary>
    bool _deviceSecondScreenInfoChecked;
    /// <summary>
    /// Replaced in the constructor by a five-second timer. Its Elapsed handler runs off the UI
    /// thread, so CheckDevice reaches the window only through Dispatcher.
    /// </summary>
    System.Timers.Timer _displayTimer = new();
    /// <summary>
    /// The PDF stream from the container stays open while the viewer uses the document. OnClosing
    /// closes it before closing the container.
    /// </summary>
    Stream stream;

    #endregion Fields

    #region Properties

    public ShowPageRequest PageRequest { get; set; }
    public ContentValidationTrackingModel? ValidationTracking { get; set; }
    public Analytics21 Analytics { get; set; }
    public AnalyticsLog21 AnalyticsLog { get; set; }
    public AnalyticsDetails21 AnalyticsDetails { get; set; }

    #endregion Properties

    #region Ctor

    public PdfPageWindow(IDataService autoInjectedDataService, IStorageService autoInjectedStorageService, IBitDeviceCoordinator autoInjectedBitDeviceCoordinator, IContainerService autoInjectedContainerService, ShowPageRequest showPageRequest)
    {
        InitializeComponent();
        _dataService = autoInjectedDataService;
        _storageService = autoInjectedStorageService;
        _containerService = autoInjectedContainerService;
        _bitDeviceCoordinator = autoInjectedBitDeviceCoordinator;
        PageRequest = showPageRequest;
        // The container must be open before its filename can be read and the file inside it opened
        // with the same key.
        _containerService.Open(AppConstants.LocalFilePath, AppConstants.Key, false);
        var filename = _containerService.filename;
        stream = _containerService.OpenFileEx(filename, AppConstants.Key);
        PdfLoadedDocument loadedDocument = new(stream);
        // The viewer stays hidden until LoadPageContent passes every check and makes it visible. A
        // rejected request closes the window without ever showing the page.
        sfPdfViewer.Visibility = Visibility.Collapsed;
        // The continuation is not bound to the UI thread, so all UI work inside it goes through
        // Dispatcher.
        sfPdfViewer.LoadAsync(loadedDocument).ContinueWith(async x =>
        {
            try
            {
                // Awaiting the finished load task rethrows any load error. That error lands in the
                // catch block, and the page checks are skipped.
                await x;
                await LoadPageContent(showPageRequest);
            }
            catch (Exception ex)
            {
                // Any exception from loading or from LoadPageContent appears as a message box. For
                // example, a stored "UserId" that is not numeric makes Convert.ToInt32 throw
                // FormatException.
                await Dispatcher.InvokeAsync(() => System.Windows.MessageBox.Show(ex.Message));
            }
        });
        _displayTimer = new System.Timers.Timer(5000);
        // The timer keeps firing every five seconds until CheckDevice stops it or the window
        // closes.
        _displayTimer.Elapsed += async (sender, e) => await CheckDevice(sender, e);
        _displayTimer.Enabled = true;
        _displayTimer.Start();
    }

    #endregion Ctor

    #region Methods

    /// <summary>
    /// Schaltet die Komposition ein und setzt die Anzeige-Affinität, wenn das Fenster aktiviert wird
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Window_Activated(object sender, EventArgs e)
    {
        // Composition is switched on first, and the affinity is set afterwards on each activation,
        // using the handle that exists once the window is shown.
        SetCompositionEnabled(true);
        DwmIsCompositionEnabled(out _);
        SetDisplayAffinity(DisplayAffinity.Monitor);
    }

    /// <summary>
    /// Wird ausgeführt wenn die Seite geschlossen wird
    /// </summary>
    /// <param name="e"></param>
    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        // Stopping and disposing the timer first keeps CheckDevice from running while the stream
        // and container are being closed.
        _displayTimer.Stop();
        _displayTimer.Dispose();
        if (stream != null)
        {
            stream.Close();
        }
        if (_containerService != null)
        {
            _containerService.Close(false);
        }
        base.OnClosing(e);
    }

    /// <summary>
    /// checks the product and records analytics and opens for the content
    /// </summary>
    private async Task LoadPageContent(ShowPageRequest showPageRequest)
    {
        ShowPageRequest pageRequest = new();
        pageRequest = showPageRequest;
        // A null request leaves the viewer hidden and the window open.
        if (pageRequest is null)
        {
            return;
        }
        if (pageRequest.Product.IsExpired)
        {
            var productName = string.Format("'{0}'", pageRequest.Product.Name);
            System.Windows.MessageBox.Show("Dieses Produkt ist abgelaufen.", productName);
            await Dispatcher.InvokeAsync(Close);
            return;
        }
        #region Analytics + Tracking
        var dataservice = _dataService;
        var selectedContent = pageRequest.Content.Id.Value;
        var selectedContentProduct = pageRequest.Content.ProductId;
        var user = await _storageService.GetItem("UserId");
        // A null "UserId" item converts to 0 through Convert.ToInt32. Missing analytics are
        // replaced by a new, empty record.
        var analytics = await dataservice.GetAnalytics21ById(selectedContent, selectedContentProduct, Convert.ToInt32(user), pageRequest.Product.Id);
        if (analytics == null)
        {
            analytics = new();
        }
        dataservice = _dataService;
        var selectedContentId = pageRequest.Content.Id.Value;
        var selectedContentProductId = pageRequest.Content.ProductId;
        var userString = await _storageService.GetItem("UserId");
        var analyticsDetails = await dataservice.GetAnalyticsDetailsById(selectedContentId, selectedContentProductId, Convert.ToInt32(userString), pageRequest.Product.Id);
        // With no stored details, a fresh record starts with zero opens, so this view becomes its
        // first counted open.
        if (analyticsDetails == null)
        {
            analyticsDetails = new AnalyticsDetails21
            {
                SyncId = Guid.Empty,
                ActivationId = pageRequest.Product.Id,
                ProductId = pageRequest.Content.ProductId,
                ContentId = pageRequest.Content.Id.Value,
                TenantId = pageRequest.Product.TenantId.Value,
                UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
                OpensDetails = 0,
                WatchTimeInSecondsDetails = 0,
                StartDateTimeDetails = DateTime.Now
            };
        }
        var deviceType = "Laptop";
        var _isSessionOnLaptop = await _bitDeviceCoordinator.IsRunningOnLaptop();
        // A true laptop result gives "Desktop". False or any other result gives "Smartphone".
        var ideom = _isSessionOnLaptop is true ? "Desktop" : "Smartphone";
        var analyticsLog = new AnalyticsLog21
        {
            ContentId = pageRequest.Content.Id.Value,
            ActivationId = pageRequest.Product.Id,
            ProductId = pageRequest.Content.ProductId,
            ContentKey = pageRequest.Content.ContentKey,
            StartedAt = DateTime.Now,
            Sync = false,
            SyncId = Guid.Empty,
            TenantId = pageRequest.Product.TenantId.Value,
            UserId = Convert.ToInt32(await _storageService.GetItem("UserId")),
            DeviceName = Environment.MachineName,
            DeviceType = deviceType,
            PublicIpAddress = "0.0.0.0",
            DeviceIdeom = ideom,
        };
        // The balance combines the serial key's allowed opens with the stored additional, consumed
        // and detail opens. SerialKeyOpens.Value throws if the product has no value.
        var contentValidationTracking = new ContentValidationTrackingModel((long)pageRequest.Product.SerialKeyOpens.Value, analytics.AdditionalOpens, analytics.ConsumedOpens, analyticsDetails.OpensDetails);
        // A balance of zero or less blocks the view. The counter is not incremented and no log is
        // saved.
        if (contentValidationTracking.OpensBalanceTotal <= 0)
        {
            System.Windows.MessageBox.Show(contentValidationTracking.OpensBalanceTotalTitle, contentValidationTracking.OpensBalanceTotalMessage);
            await Dispatcher.InvokeAsync(Close);
            return;
        }
        // The open is counted only after the balance check succeeds, and before the details and
        // the log are saved.
        analyticsDetails.OpensDetails++;
        analyticsDetails.EndDateTimeDetails = DateTime.Now;
        _dataService.SaveAnalyticsDetails(analyticsDetails);
        analyticsLog.EndedAt = DateTime.Now;
        _dataService.SaveAnalyticsLog(analyticsLog);
        await Dispatcher.InvokeAsync(() => sfPdfViewer.Visibility = Visibility.Visible);
        #endregion Analytics + Tracking
    }

    /// <summary>
    /// Zeigt einen Hinweis und schließt das Fenster, wenn mehr als ein Bildschirm aktiv ist und kein zweiter Bildschirm erlaubt ist
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <returns></returns>
    private async Task CheckDevice(object sender, System.Timers.ElapsedEventArgs e)
    {
        // The check continues only when SerialKeyAllowSecondScreen is exactly false. A null
        // request, product or flag gives "not equal to false", so the method returns and screens
        // are never counted.
        if (PageRequest?.Product?.SerialKeyAllowSecondScreen != false)
        {
            return;
        }
        if (_deviceSecondScreenInfoChecked == true)
        {
            return;
        }
        var result = await _bitDeviceCoordinator.GetActiveScreens();
        // One screen, or a count of zero, passes the check, and the timer keeps polling.
        if (result <= 1)
        {
            return;
        }
        // Polling stops before the notice is shown, so the window closes only once for a detected
        // second screen.
        _displayTimer.Stop();
        _displayTimer.Enabled = false;
        await Dispatcher.InvokeAsync(MessageBoxButton_Click);
        _deviceSecondScreenInfoChecked = true;
    }

    /// <summary>
    /// See <see href="https://www.pinvoke.net/default.aspx/user32/setwindowdisplayaffinity.html"/>
    /// </summary>
    [DllImport("user32.dll")]
    static extern bool SetWindowDisplayAffinity(IntPtr hWnd, DisplayAffinity affinity);

    /// <summary>
    /// Values for SetWindowDisplayAffinity: None removes the restriction, and Monitor shows the
    /// window's content only on a monitor.
    /// </summary>
    public enum DisplayAffinity : uint
    {
        None = 0x00000000,
        Monitor = 0x00000001
    }

    /// <summary>
    /// Sets the display affinity of the window
    /// </summary>
    /// <param name="displayAffinity"></param>
    public void SetDisplayAffinity(PdfPageWindow.DisplayAffinity displayAffinity)
    {
        // The handle is valid only after the window has been created, which is why this is called
        // from Window_Activated. The boolean result is ignored.
        SetWindowDisplayAffinity(new System.Windows.Interop.WindowInteropHelper(this).Handle, displayAffinity);
    }

    [DllImport("dwmapi.dll")]
    private static extern int DwmIsCompositionEnabled(out bool enabled);

    [DllImport("dwmapi.dll")]
    private static extern uint DwmEnableComposition(uint compositionAction);

    /// <summary>
    /// Returns false only when the native call throws, for example when the entry point is missing.
    /// The code returned by DwmEnableComposition is not checked.
    /// </summary>
    public static bool SetCompositionEnabled(bool enable)
    {
        try
        {
            if (enable)
            {
                DwmEnableComposition(DwmEcEnableComposition);
            }
            else
            {
                DwmEnableComposition(DwmEcDisableComposition);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Shows the device notice and closes the window. CheckDevice runs it through Dispatcher so
    /// both happen on the UI thread.
    /// </summary>
    private void MessageBoxButton_Click()
    {
        System.Windows.MessageBox.Show("Das Produkt, ist keinem Endgerät zugeordnet oder übereinstimmend!");
        Close();
    }

    #endregion Methods
}
