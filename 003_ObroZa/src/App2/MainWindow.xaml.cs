/*
 * Builds the service container, prepares the local stores and sets the culture, then wires pub/sub
 * messages to handlers that open or bring forward secondary windows. Several handlers keep a
 * single window in a field that its Closed handler clears, so a repeated message activates the
 * visible window instead of opening a second one. Download packages move between the database and
 * Holder.PackageList: they are loaded on each activation and written back when the window closes.
 * A local web server is started on a background task at the end of construction. Other messages
 * change this window's style, close it, or change the device security setting.
 */
using System.Windows;
using EmbedIO;
using EmbedIO.WebApi;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using ObroZa.Client.Core;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Utils;
using static ObroZa.Client.Core.Utils.CustomDownloadService;
using ObroZa.Client.Windows;
using ObroZa.Client.Windows.LocalWeb;
using ObroZa.Client.Windows.Models;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Download;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.PubSub;
using ObroZa.Shared.Services;
using ObroZa.Shared.Services.Contracts;
using ObroZa.Shared.Utils;
using Application = System.Windows.Application;

namespace App2;

public partial class MainWindow2 : Window
{
  #region Windows

  /// <summary>
  /// Each load or save creates its own context from this factory.
  /// </summary>
  private IDbContextFactory<ClientAppDbContext> _clientAppDbFactory;
  /// <summary>
  /// Told when this window closes and also when the exam window closes.
  /// </summary>
  private IWindowEventsService _windowEventsService;
  /// <summary>
  /// These window fields each hold the one open instance for their handler; the window's Closed
  /// handler sets the field back to null so the next message creates a new window.
  /// </summary>
  private PdfPageWindow? _containerProductWindow;
  private ZalriTiaHostWindow? _playWithZalriTiaWindow;
  private HostWindow? _productFloatWindow = null;
  private HtmlPageWindow? _showHtmlWindow;
  private BlazorExamWindow? _examWindow;
  private PageHostWindow? _pageHostWindow;
  #endregion

  public MainWindow2()
  {
    // If the assembly carries no version, the fixed fallback below is shown in the title instead.
    var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
    var appVersion = version?.ToString();

    if (appVersion is null)
    {
      appVersion = "6.0.0.0";
    }

    var appName = "بازیابی موفقیت آمیز داده های شمشیر تندیس";
    Title = appName + @"   (" + "نسخه:" + appVersion;

    #region Environment Variable

    // Set before InitializeComponent creates the WebView, because WebView2 reads its environment
    // variables when it starts.
    Environment.SetEnvironmentVariable("WEBVIEW2_DEFAULT_BACKGROUND_COLOR", "00FFFFFF");

    #endregion
    AppRenderMode.IsBlazorHybrid = true;
    var serviceCollection = new ServiceCollection();
    //Add service
    Program.ConfigureServices(serviceCollection);

    // The same provider is given to the WebView and passed to the windows that take a service
    // provider.
    var serviceProvider = serviceCollection.BuildServiceProvider();
    // The local stores are created or brought up to date before any page reads them.
    serviceProvider.PrepareClientStoresAsync().GetAwaiter().GetResult();
    // InitializeComponent creates the WebView control, so it must run before Services is assigned;
    // every later lookup goes through WebView.Services.
    InitializeComponent();
    WebView.Services = serviceProvider;

    #region Get culture info

    var culture = WebView.Services.GetRequiredService<CultureInfoManager>();
    // If no "Culture" property is set, the null-conditional call passes null to SetCurrentCulture.
    culture.SetCurrentCulture(Application.Current.Properties["Culture"]?.ToString());
    #endregion

    var pubSubService = WebView.Services.GetRequiredService<IPubSubService>();
    // Shutdown is followed by the Windows Forms restart, which launches a new instance of the
    // program.
    pubSubService.Subscribe(PubSubMessages.EventRestartApp, async _ =>
    {
      Application.Current.Shutdown();
      System.Windows.Forms.Application.Restart();
    });

    // Resolved once here and captured by the exam-suspend handler below.
    var device = WebView.Services.GetRequiredService<IBitDeviceCoordinator>();

    _clientAppDbFactory = WebView.Services.GetRequiredService<IDbContextFactory<ClientAppDbContext>>();

    //for closing window when api return 401 code
    _windowEventsService = WebView.Services.GetRequiredService<IWindowEventsService>();

    // Handlers that need the provider are wrapped in lambdas that capture it; the others match the
    // subscriber signature and are passed directly.
    pubSubService.Subscribe(PubSubMessages.EventPlayHtmlPage, data => OpenPlayWindowAsync(data, serviceProvider));

    pubSubService.Subscribe(PubSubMessages.EventShowPage, ShowPage);

    pubSubService.Subscribe(PubSubMessages.EventShowPlayWithFlyWindow, data => OpenViewerAsync(data, serviceProvider));

    pubSubService.Subscribe(PubSubMessages.EventShowFloatProduct, data => OpenEditorAsync(data, serviceProvider));

    pubSubService.Subscribe(PubSubMessages.EventShowExamWindow, data => OpenStatusWindowAsync(data, serviceProvider));

    pubSubService.Subscribe(PubSubMessages.EventShowHtmlPage, ShowHtmlPageAsync);

    pubSubService.Subscribe(PubSubMessages.EventShowPageInWindow, ShowPageInWindowAsync);

    pubSubService.Subscribe(PubSubMessages.EventShowNotice, async _ =>
    {
      // A new viewer window is created for each notice message; no field tracks it.
      new PdfViewerWindow().Show();
    });

    pubSubService.Subscribe(PubSubMessages.EventShowPageInFile, ShowMeetingPageAsync);

    pubSubService.Subscribe(PubSubMessages.EventShowExamDetails, ShowExamDetailsAsync);

    #region Handle Zoom meeting

    pubSubService.Subscribe(PubSubMessages.EventShowZoomMeeting, ShowZoomMeeting);
    #endregion Handle Zoom meeting

    // This key comes from AppConstants rather than PubSubMessages.
    pubSubService.Subscribe(AppConstants.OnExamSuspended, data => ApplySecurityAsync(data, device));

    pubSubService.Subscribe(PubSubMessages.EventChangeWindowStyle, ApplyWindowStyleAsync);

    pubSubService.Subscribe(BitDevicePubSubEvents.OnBitClosing, OnBitClosing);

    WebView.Loaded += WebView_Loaded;

#pragma warning disable CA1416 
    // The constructor blocks until the device id is read, and stores it as a string for global
    // use.
    AppConstants.DeviceKey = WebView.Services.GetRequiredService<IBitDeviceCoordinator>().GetDeviceId().GetAwaiter().GetResult()
      .ToString();
#pragma warning restore CA1416 

    AppConstants.Platform = "overlayWindow";

    var localUrl = $"http://localhost:{AppConstants.FreePort}";

    // The server runs on a pool thread; the constructor returns without waiting for it.
    Task.Factory.StartNew(() => StartWebServerAsync(localUrl));
  }

  public void RestoreAndActivate()
  {
    // Only a minimized or hidden window is shown and restored; a visible one is just brought
    // forward.
    if (WindowState == WindowState.Minimized || Visibility == Visibility.Hidden)
    {
      Show();
      WindowState = WindowState.Normal;
    }

    Activate();
    // Turning Topmost on and then off raises the window above others without leaving it always on
    // top.
    Topmost = true;
    Topmost = false;
    Focus();
  }

  private async void WebView_Loaded(object sender, RoutedEventArgs e)
  {
    // CoreWebView2 is null until this completes, so Settings can only be read afterwards; the null
    // arguments select the default environment and options.
    await WebView.WebView.EnsureCoreWebView2Async(null, null);

    var settings = WebView.WebView.CoreWebView2.Settings;
    // Release builds turn off zoom and browser shortcut keys; other builds keep them.
    if (BuildConfiguration.IsRelease())
    {
      settings.IsZoomControlEnabled = false;
      settings.AreBrowserAcceleratorKeysEnabled = false;
    }

    // Attached after the core is ready, so every later navigation runs the completion script.
    WebView.WebView.NavigationCompleted += WebView_NavigationCompleted;
  }

  private async void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
  {
    await WebView.WebView.ExecuteScriptAsync(AppConstants.NavigationCompletedScript);
  }

  protected override async void OnActivated(EventArgs e)
  {
    // The stored packages are added to the in-memory queue each time the window is activated,
    // beside the ones queued since the last save. The list is filled on the window's thread,
    // after the query, as the download service uses it.
    try
    {
      // The query is started on a new context and awaited in the loop below.
      var list = _clientAppDbFactory.CreateDbContext()
        .DownloadPackages
        .Include(x => x.Chunks).ToListAsync();

      foreach (var pkg in await list)
      {
        // The stored entity is converted to a CustomDownloadPackage by serializing it to JSON and
        // reading it back, matching property names.
        var res = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(pkg), typeof(CustomDownloadPackage));
        CustomDownloadPackage currentPkg = (CustomDownloadPackage?)res;
        // The Id check keeps repeated activations from adding a package twice; for example, a
        // stored package with Id 7 is skipped if one with Id 7 is already queued.
        if (!Holder.PackageList.Any(x => x.Id == currentPkg.Id))
          Holder.PackageList.Add(currentPkg);
      }
    }
    catch (Exception ex)
    {
    }

    base.OnActivated(e);
  }

  protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
  {
    // Listeners are told of the close before the download queue is saved.
    _windowEventsService.Windowclosing();

    var currentPackageList = new List<DownloadPackageDto>();
    // Each queued package is converted to a DownloadPackageDto by the same JSON round trip used
    // when loading.
    foreach (CustomDownloadPackage pkg in Holder.PackageList)
    {
      var json = JsonConvert.SerializeObject(pkg);
      var dto = (DownloadPackageDto?)JsonConvert.DeserializeObject(json, typeof(DownloadPackageDto));
      // Each chunk gets its parent's Id as its foreign key, so the saved chunks stay linked to
      // their package.
      dto.Chunks.ForEach(x => x.DownloadPackageId = dto.Id);
      currentPackageList.Add(dto);
    }

    // With an empty queue nothing is written, and the rows stored earlier remain.
    if (currentPackageList.Count > 0)
    {
      try
      {
        // The save runs to its end before the window closes, so the queue is not lost when the
        // program exits.
        using var db = _clientAppDbFactory.CreateDbContext();
        // ExecuteDelete removes every stored package directly in the database, so the rows added
        // next replace the table's contents.
        db.DownloadPackages.ExecuteDelete();
        db.SaveChanges();

        // AddRange adds the packages together with their chunks.
        db.AddRange(currentPackageList);
        db.SaveChanges();
      }
      catch (Exception ex)
      {
      }


    }

    base.OnClosing(e);
  }

  /// <summary>
  /// Handle show zoom meeting page
  /// </summary>
  /// <param name="data"></param>
  /// <returns></returns>
  private async Task ShowZoomMeeting(object? data)
  {
    // The message data must be a ZoomMeetingRequest; any other type makes the cast throw. A new
    // window is opened on each message.
    var item = (ZoomMeetingRequest)data;

    var showHtmlPageModel = WebView.Services.GetRequiredService<ZoomMeetingPageModel>();

    showHtmlPageModel.MeetingRequest = item;

    new ZoomMeetingWindow(showHtmlPageModel, WebView.Services.GetRequiredService<IBitDeviceCoordinator>()).Show();
  }

  #region Handle Open window
  /// <summary>
  /// Play the requested page in an audio window
  /// </summary>
  /// <param name="data"></param>
  /// <returns></returns>
  private async Task ShowPage(object? data)
  {
    var item = (ShowPageRequest)data;

    var members = new PlayMembers()
    {
      productRetrive = item.ProductRetrive,
      product = item.Product,
      filePath = item.FilePath,
      content = item.Content
    };

    // The audio window is resolved from the container and given the request's fields before it
    // starts.
    var playAudioWindow = WebView.Services.GetRequiredService<PlayAudioWindow>();
    playAudioWindow.ViewModel.PlayMember = members;

    // Initialization is started and the window shown without waiting for it to finish.
    playAudioWindow.InitializeAsync();
    playAudioWindow.Show();
  }


  /// <summary>
  /// Show page in new window window size is small with info in left side and full size
  /// </summary>
  /// <param name="data"></param>
  /// <returns></returns>
  private async Task ShowPageInWindowAsync(object? data)
  {
    // An already visible window is activated, so the request data of a second message is not used.
    if (_containerProductWindow is not null && _containerProductWindow.IsVisible)
    {
      _containerProductWindow.Activate();
    }
    else
    {
      var item = (ShowPageRequest)data;

      var containerService = WebView.Services.GetRequiredService<IContainerService>();

      var dataService = WebView.Services.GetRequiredService<IDataService>();

      var bitDeviceCoordinator = WebView.Services.GetRequiredService<IBitDeviceCoordinator>();

      var fileStorageService = WebView.Services.GetRequiredService<IStorageService>();

      // The window is constructed directly with services resolved here, not taken from the
      // container.
      _containerProductWindow = new PdfPageWindow(dataService, fileStorageService, bitDeviceCoordinator, containerService, item);

      _containerProductWindow.Closed += (_, _) => { _containerProductWindow = null; };

      _containerProductWindow.Show();
    }
  }


  /// <summary>
  /// Show the requested page in a meeting window
  /// </summary>
  /// <param name="data"></param>
  /// <returns></returns>
  private async Task ShowMeetingPageAsync(object? data)
  {
    // The data must be a ShowPageRequest; the meeting window receives it through its view model.
    var item = (ShowPageRequest)data;

    var meetingWindow = WebView.Services.GetRequiredService<ZoomMeetingWindow>();
    meetingWindow.ViewModel.PageRequest = item;

    meetingWindow.Show();
  }

  private async Task ShowExamDetailsAsync(object? data)
  {
    // The data must be an ActiveExamDetailsDto, which the exam window's page model receives before
    // it is shown.
    var examDetails = (ActiveExamDetailsDto)data;

    var mcqExamWindow = WebView.Services.GetRequiredService<McqExamWindow>();
    mcqExamWindow.PageModel.ExamDetails = examDetails;

    mcqExamWindow.Show();
  }

  /// <summary>
  /// Play video files in a video window, show any other page in a page host window
  /// </summary>
  /// <param name="data"></param>
  /// <param name="serviceProvider"></param>
  private async Task OpenPlayWindowAsync(object? data, IServiceProvider serviceProvider)
  {
    // Data that is not a ShowPageRequest is ignored.
    if (data is not ShowPageRequest item)
      return;

    // Every extension other than ".html", for example ".mp4" or ".pdf", goes to the video window;
    // "INDEX.HTML" is lowered to ".html" and goes to the page host.
    if (Path.GetExtension(item.FilePath).ToLower() != ".html")
    {
      var members = new PlayMembers()
      {
        productRetrive = item.ProductRetrive,
        product = item.Product,
        filePath = item.FilePath,
        content = item.Content
      };

      var playVideoWindow = WebView.Services.GetRequiredService<PlayVideoWindow>();
      playVideoWindow.ViewModel.PlayMember = members;

      // Loading is started and the window shown without waiting for the video to load.
      playVideoWindow.LoadVideoAsync();
      playVideoWindow.Show();
      return;
    }


    // A missing or hidden page host is replaced by a new one for this request; a visible one is
    // only activated.
    if (_pageHostWindow is null || !_pageHostWindow.IsVisible)
    {
      _pageHostWindow = new PageHostWindow(item, serviceProvider);
      _pageHostWindow.Closed += (_, _) => { _pageHostWindow = null; };

      _pageHostWindow.Show();
    }
    else
    {
      _pageHostWindow.Activate();
    }
  }

  private async Task OpenViewerAsync(object? data, IServiceProvider serviceProvider)
  {
    if (_playWithZalriTiaWindow is not null && _playWithZalriTiaWindow.IsVisible)
    {
      _playWithZalriTiaWindow.Activate();
    }
    else
    {
      // The raw message data is handed to the new window unchanged.
      _playWithZalriTiaWindow = new ZalriTiaHostWindow(data, serviceProvider);
      _playWithZalriTiaWindow.Closed += (_, _) => { _playWithZalriTiaWindow = null; };

      _playWithZalriTiaWindow.Show();
    }
  }

  /// <summary>
  /// Send any page and add to control container and show in a float window
  /// </summary>
  /// <param name="data"></param>
  /// <param name="serviceProvider"></param>
  private async Task OpenEditorAsync(object? data, IServiceProvider serviceProvider)
  {
    if (_productFloatWindow is not null && _productFloatWindow.IsVisible)
    {
      _productFloatWindow.Activate();
    }
    else
    {
      // As with the viewer, the message data passes to the float window unchanged.
      _productFloatWindow = new HostWindow(data, serviceProvider);
      _productFloatWindow.Closed += (_, _) => { _productFloatWindow = null; };

      _productFloatWindow.Show();
    }
  }

  private async Task OpenStatusWindowAsync(object? data, IServiceProvider serviceProvider)
  {
    if (_examWindow is not null && _examWindow.IsVisible)
    {
      _examWindow.Activate();
    }
    else
    {
      // The data must be a boxed int exam id; any other type makes the unboxing cast throw.
      var examId = (int)data;

      _examWindow = new BlazorExamWindow(examId, serviceProvider);
      // Closing the exam window also notifies the window events service, as closing the main
      // window does.
      _examWindow.Closed += (_, _) =>
      {
        _examWindow = null;
        _windowEventsService.Windowclosing();
      };

      _examWindow.Show();
    }
  }

  private async Task ShowHtmlPageAsync(object? data)
  {
    if (data is not ShowPageRequest item)
      return;

    if (_showHtmlWindow is null || !_showHtmlWindow.IsVisible)
    {
      // The page model receives the request, its product and its content before the window is
      // built.
      var showHtmlPageModel = WebView.Services.GetRequiredService<ShowHtmlPageModel>();

      showHtmlPageModel.PageRequest = item;
      showHtmlPageModel.CurrentProduct = item.Product;
      showHtmlPageModel.CurrentContent = item.Content;

      var bitDeviceCoordinator = WebView.Services.GetRequiredService<IBitDeviceCoordinator>();

      _showHtmlWindow = new HtmlPageWindow(showHtmlPageModel, bitDeviceCoordinator);
      _showHtmlWindow.Closed += (_, _) => { _showHtmlWindow = null; };

      _showHtmlWindow.Show();

      // Called after Show so the view model handles the request once the window exists.
      _showHtmlWindow.ViewModel?.PageRequestChanged(_showHtmlWindow.ViewModel.PageRequest);
    }
    else
    {
      _showHtmlWindow.Activate();
    }
  }
  #endregion Handle Open window

  private async Task ApplyWindowStyleAsync(object? data)
  {
    // True gives a borderless window, false a single border; non-bool data makes the cast throw.
    WindowStyle = (bool)data ? WindowStyle.None : WindowStyle.SingleBorderWindow;
  }

  private async Task OnBitClosing(object? data)
  {
    // Closing runs OnClosing, so the download queue is saved before the window goes.
    Close();
  }

  private async Task ApplySecurityAsync(object? data, IBitDeviceCoordinator device)
  {
    // True passes an empty string to SetSecure, false passes the named constant; a failure in
    // either call is ignored.
    if ((bool)data)
    {
      try
      {
        await device.SetSecure("");
      }
      catch (Exception)
      {
      }
    }
    else
    {
      try
      {
        await device.SetSecure(ConstantSecurityValue.ForceUninstallConnectedExamAndClientDetectedMonitoring);
      }
      catch (Exception)
      {
      }
    }
  }

  private async Task StartWebServerAsync(string localUrl)
  {
    // Start the embedded web server.
    using var server = new WebServer(HttpListenerMode.EmbedIO, localUrl);

    // StreamController is registered under the route from AppConstants.
    server.WithWebApi(AppConstants.LocalWebApiRoute, module => module.WithController(() => new StreamController()));

    // RunAsync returns when the server stops, after which the using statement disposes it.
    await server.RunAsync();
  }
}
