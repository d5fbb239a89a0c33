/*
 * Declares the device and platform queries the client core depends on, such as ids, platform,
 * screens, connectivity, directories and app version. ClientAppDbContext uses GetAppDataDirectory
 * to place its database.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IBitDeviceCoordinator
{
    Task<string> GetDeviceId();
    Task<string> GetFingerprint();
    Task<string> GetDeviceType();
    Task<int> GetActiveScreens();
    Task<string> GetSystemInformation();

    Task SetSecure(string secureKey = "");

    Task<bool> IsRunningOnVirtualEnvironment();
    Task<bool> IsRunningOnLaptop();

    Task<DevicePlatformDto> GetDevicePlatform();

    Task<AllowedDevicesDto> GetCurrentDevice();
    Task<int> GetChannel();


    string GetAppDataDirectory();
    string GetCacheDirectory();

    bool HasInternetAccess();

    Task<Version> GetAppVersionAsync();
    Version GetAppVersion();

    /// <summary>
    /// Default bodies let implementations without a status bar or theming skip these members.
    /// </summary>
    double GetStatusBarHeight() => 0;
    async Task ApplyTheme(bool isDark) { }
}
