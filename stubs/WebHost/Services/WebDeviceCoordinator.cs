// Stand-in for the Windows IBitDeviceCoordinator: this machine's facts, with a device id kept
// stable in the host's data folder.
using System.Runtime.InteropServices;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.WebHost.Services;

/// <summary>
/// Most answers here are fixed values; the device id, also returned as the fingerprint, is a GUID
/// written once to the data folder and read back on later runs.
/// </summary>
public class WebDeviceCoordinator(string dataDirectory) : IBitDeviceCoordinator
{
    private readonly Lazy<string> deviceId = new(() =>
    {
        var path = Path.Combine(dataDirectory, "device-id");
        if (File.Exists(path) is false)
            File.WriteAllText(path, Guid.NewGuid().ToString("N"));
        return File.ReadAllText(path).Trim();
    });

    public Task<string> GetDeviceId() => Task.FromResult(deviceId.Value);
    public Task<string> GetFingerprint() => Task.FromResult(deviceId.Value);
    public Task<string> GetDeviceType() => Task.FromResult("Desktop");
    public Task<int> GetActiveScreens() => Task.FromResult(1);
    public Task<string> GetSystemInformation() => Task.FromResult($"{RuntimeInformation.OSDescription}; {Environment.MachineName}");
    public Task SetSecure(string secureKey = "") => Task.CompletedTask;
    public Task<bool> IsRunningOnVirtualEnvironment() => Task.FromResult(false);
    public Task<bool> IsRunningOnLaptop() => Task.FromResult(false);
    public Task<DevicePlatformDto> GetDevicePlatform() => Task.FromResult(new DevicePlatformDto { Name = "Windows" });
    public Task<AllowedDevicesDto> GetCurrentDevice() => Task.FromResult(AllowedDevicesDto.Create("Windows"));
    public Task<int> GetChannel() => Task.FromResult(2);
    public string GetAppDataDirectory() => dataDirectory;
    public string GetCacheDirectory() => Directory.CreateDirectory(Path.Combine(dataDirectory, "cache")).FullName;
    public bool HasInternetAccess() => true;
    public Task<Version> GetAppVersionAsync() => Task.FromResult(GetAppVersion());
    public Version GetAppVersion() => typeof(WebDeviceCoordinator).Assembly.GetName().Version ?? new Version(1, 0);
}
