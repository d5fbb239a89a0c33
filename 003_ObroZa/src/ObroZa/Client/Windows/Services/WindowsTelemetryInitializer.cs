/*
 * Stamps each Application Insights telemetry item with this instance's session id, the OS
 * description and the assembly version.
 */
using System.Runtime.InteropServices;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.Extensibility;

namespace ObroZa.Client.Windows.Services;

public class WindowsTelemetryInitializer : ITelemetryInitializer
{
    /// <summary>
    /// Created once per instance, so all telemetry passing through one initializer shares a single
    /// session id.
    /// </summary>
    private readonly string sessionId = Guid.NewGuid().ToString();
    public void Initialize(ITelemetry telemetry)
    {
        // Set the session identifier
        telemetry.Context.Session.Id = sessionId;

        // Set the operating system
        telemetry.Context.Device.OperatingSystem = RuntimeInformation.OSDescription;

        // Set the application version
        telemetry.Context.Component.Version = typeof(WindowsTelemetryInitializer).Assembly.GetName().Version!.ToString();
    }
}
