/*
 * Holds a settable push token, reports whether notifications are supported, builds the device
 * installation and registers the device.
 */
using ObroZa.Shared.Dtos.PushNotification;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IPushNotificationService
{
    string? Token { get; set; }
    bool NotificationsSupported { get; }
    Task<DeviceInstallationDto> GetDeviceInstallation();
    Task RegisterDevice(CancellationToken cancellationToken);
}
