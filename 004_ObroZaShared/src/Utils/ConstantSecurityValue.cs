namespace ObroZa.Shared.Utils;

/// <summary>
/// Security modes handed to IBitDeviceCoordinator.SetSecure.
/// </summary>
public static class ConstantSecurityValue
{
    /// <summary>
    /// The monitoring mode of a running exam: connected exam tools are uninstalled and the client
    /// is watched for detection.
    /// </summary>
    public const string ForceUninstallConnectedExamAndClientDetectedMonitoring = nameof(ForceUninstallConnectedExamAndClientDetectedMonitoring);
}
