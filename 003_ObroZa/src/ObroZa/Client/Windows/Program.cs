using App2;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Configuration;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Maui.Services;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Client.Windows.Services;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Windows;

public static class Program
{
    /// <summary>
    /// The Core's services and the Windows ones: storage, exception handler, window events,
    /// screen, file player, container, download, JS, file picker, device coordinator and
    /// telemetry, and the windows and page models the main window opens.
    /// </summary>
    public static void ConfigureServices(IServiceCollection services)
    {
        services.AddLogging();
        services.AddSingleton<IConfiguration>(new ConfigurationBuilder().Build());
        services.AddWpfBlazorWebView();
        services.AddClientCoreServices();

        services.AddSingleton<IStorageService, WindowsStorageService>();
        services.AddSingleton<IBitDeviceCoordinator, WindowsBitDeviceCoordinator>();
        services.AddSingleton<IExceptionHandler, WindowsExceptionHandler>();
        // One instance for MainWindow2's subscriptions and the BlazorWebView's scoped components.
        services.AddSingleton<IPubSubService, PubSubService>();
        services.AddSingleton<IWindowEventsService, WindowsEventsService>();
        services.AddSingleton<IScreenService, WindowsScreenService>();
        services.AddSingleton<IFilePlayerService, WindowsFilePlayerService>();
        services.AddTransient<IContainerService, WindowsContainer2024Service>();
        services.AddSingleton<IDownloadService, WindowsDownloadService>();
        services.AddTransient<IPlayerJSService, WindowsJSService>();
        services.AddTransient<IFilePickerService, WindowsFilePickerService>();
        services.AddSingleton<ITelemetryInitializer, WindowsTelemetryInitializer>();

        services.AddTransient<PlayAudioPageModel>();
        services.AddTransient<PlayVideoPageModel>();
        services.AddTransient<PlayVodPageModel>();
        services.AddTransient<ShowHtmlPageModel>();
        services.AddTransient<ShowMCQExamPageModel>();
        services.AddTransient<ZoomMeetingPageModel>();
        services.AddTransient<PlayAudioWindow>();
        services.AddTransient<PlayVideoWindow>();
        services.AddTransient<McqExamWindow>();
        services.AddTransient<ZoomMeetingWindow>();
    }
}
