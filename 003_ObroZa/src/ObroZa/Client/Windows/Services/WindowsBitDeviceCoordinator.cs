/*
 * Answers the Core's device questions from Windows sources: the registry for the id, WinForms for
 * screens and battery, WMI for maker and model, and the entry assembly for the version. Most
 * answers are computed fresh on each call and wrapped in completed tasks. Only the app-data folder
 * is fixed once, when the type is first used. SetSecure is the one call that changes state, and it
 * runs on the WPF dispatcher because windows belong to the UI thread.
 */
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Windows.Services;

/// <summary>
/// This Windows device: its stable id (the machine GUID), screens, virtual machine and laptop
/// checks through WMI, app folders, and the screen-capture protection the exam security asks for.
/// </summary>
public class WindowsBitDeviceCoordinator : IBitDeviceCoordinator
{
    /// <summary>
    /// WDA_NONE lets the window be captured normally.
    /// </summary>
    private const uint WDA_NONE = 0x0;
    /// <summary>
    /// WDA_MONITOR lets the window show only on the monitor, so screen captures show it blank.
    /// </summary>
    private const uint WDA_MONITOR = 0x1;

    [DllImport("user32.dll")]
    private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, uint dwAffinity);

    /// <summary>
    /// Created, if missing, under LocalApplicationData\ObroZa when the type is first used.
    /// CreateDirectory returns the existing folder if it is already there.
    /// </summary>
    private static readonly string appDataDirectory = Directory.CreateDirectory(
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ObroZa")).FullName;

    public Task<string> GetDeviceId()
    {
        using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
        // When the key or its MachineGuid value is missing, the machine name is used instead.
        return Task.FromResult(key?.GetValue("MachineGuid")?.ToString() ?? Environment.MachineName);
    }

    /// <summary>
    /// The fingerprint is the same value as the device id.
    /// </summary>
    public Task<string> GetFingerprint() => GetDeviceId();

    public Task<string> GetDeviceType() => Task.FromResult(IsLaptop() ? "Laptop" : "Desktop");

    public Task<int> GetActiveScreens() => Task.FromResult(System.Windows.Forms.Screen.AllScreens.Length);

    public Task<string> GetSystemInformation()
        => Task.FromResult($"{RuntimeInformation.OSDescription}; {Environment.MachineName}; {Environment.ProcessorCount} CPUs");

    /// <summary>
    /// A non-empty mode protects the app's windows from screen capture; an empty one lifts it.
    /// </summary>
    public Task SetSecure(string secureKey = "")
    {
        var affinity = string.IsNullOrEmpty(secureKey) ? WDA_NONE : WDA_MONITOR;
        return Application.Current.Dispatcher.InvokeAsync(() =>
        {
            // Only windows open at this moment are changed, so a window opened later keeps the
            // default affinity.
            foreach (Window window in Application.Current.Windows)
                SetWindowDisplayAffinity(new WindowInteropHelper(window).Handle, affinity);
        }).Task;
    }

    public Task<bool> IsRunningOnVirtualEnvironment()
    {
        using var searcher = new ManagementObjectSearcher("SELECT Manufacturer, Model FROM Win32_ComputerSystem");
        foreach (var system in searcher.Get())
        {
            // For example, "VMware, Inc. VMware Virtual Platform" lowercases to text containing
            // "vmware" and counts as virtual.
            var text = $"{system["Manufacturer"]} {system["Model"]}".ToLowerInvariant();
            if (text.Contains("virtual") || text.Contains("vmware") || text.Contains("virtualbox") || text.Contains("qemu") || text.Contains("xen"))
                return Task.FromResult(true);
        }
        return Task.FromResult(false);
    }

    public Task<bool> IsRunningOnLaptop() => Task.FromResult(IsLaptop());

    public Task<DevicePlatformDto> GetDevicePlatform() => Task.FromResult(new DevicePlatformDto { Name = "Windows" });

    public Task<AllowedDevicesDto> GetCurrentDevice() => Task.FromResult(AllowedDevicesDto.Create("Windows"));

    public Task<int> GetChannel() => Task.FromResult(2);

    public string GetAppDataDirectory() => appDataDirectory;

    /// <summary>
    /// The cache folder is created on each call if it is missing.
    /// </summary>
    public string GetCacheDirectory() => Directory.CreateDirectory(Path.Combine(appDataDirectory, "cache")).FullName;

    /// <summary>
    /// True when any network interface is up; no server is contacted.
    /// </summary>
    public bool HasInternetAccess() => NetworkInterface.GetIsNetworkAvailable();

    public Task<Version> GetAppVersionAsync() => Task.FromResult(GetAppVersion());

    /// <summary>
    /// Falls back to 1.0 when there is no entry assembly or it has no version.
    /// </summary>
    public Version GetAppVersion() => Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0);

    /// <summary>
    /// Any charge status other than exactly NoSystemBattery, including Unknown, counts as a laptop.
    /// </summary>
    private static bool IsLaptop()
        => System.Windows.Forms.SystemInformation.PowerStatus.BatteryChargeStatus != System.Windows.Forms.BatteryChargeStatus.NoSystemBattery;
}
