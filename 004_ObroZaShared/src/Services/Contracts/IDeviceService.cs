/*
 * Exposes host-device and installation details to shared code and sets a secure mode, optionally
 * with a string key.
 */
namespace ObroZa.Shared.Services.Contracts;

public interface IDeviceService
{
    string GetApplicationId();
    int GetActiveScreens();
    string GetSystemInformation();
    string GetAppDir();
    string GetDbPath();
    string GetAppVersion();
    void SetSecure(string secureKey = "");
    bool IsRunningOnVirtualEnvironment();
    bool IsRunningOnLaptop();
}
