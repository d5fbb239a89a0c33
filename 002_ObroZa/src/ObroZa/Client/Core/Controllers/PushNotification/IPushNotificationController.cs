/*
 * Registers and deregisters a device for push notifications; both calls require their data
 * argument and a CancellationToken that has no default.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Client.Core.Controllers.PushNotification;

[InterfaceName("api/[controller]/[action]/")]
public partial interface IPushNotificationController : IAppController
{
    [MethodRoute]
    Task RegisterDevice([Required] Shared.Dtos.PushNotification.DeviceInstallationDto deviceInstallation, CancellationToken cancellationToken);

    /// <summary>
    /// The device id is placed in the route.
    /// </summary>
    [MethodRoute("{deviceId}")]
    Task DeregisterDevice([Required] string deviceId, CancellationToken cancellationToken);
}
