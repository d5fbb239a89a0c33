// Stand-in for the Windows registrations of Program.ConfigureServices: the services only the
// Windows program has, done on this machine.
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.WebHost.Services;

public static class WebHostServiceCollectionExtensions
{
    public static IServiceCollection AddWebHostServices(this IServiceCollection services, string dataDirectory)
    {
        Directory.CreateDirectory(dataDirectory);

        services.AddSingleton<IStorageService>(new WebStorageService(dataDirectory));
        services.AddSingleton<IBitDeviceCoordinator>(new WebDeviceCoordinator(dataDirectory));
        services.AddSingleton<LocalFiles>();
        services.AddScoped<IContainerService, WebContainerService>();
        services.AddScoped<IFilePlayerService, WebFilePlayerService>();
        services.AddScoped<IFilePickerService>(sp => new WebFilePickerService(Path.Combine(dataDirectory, "files")));
        services.AddScoped<IDownloadService>(sp => ActivatorUtilities.CreateInstance<WebDownloadService>(sp, Path.Combine(dataDirectory, "downloads")));

        return services;
    }
}
