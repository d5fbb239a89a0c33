/*
 * Device registration data for push notifications. Only the installation id and platform are
 * required, and platform must be "apns", "fcmV1" or "browser".
 */
using ObroZa.Shared.Attributes;
using Serenity.Services;
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos.PushNotification;

[DtoResourceType(typeof(Resources.AppStrings))]
public class DeviceInstallationDto
{
    [Required(ErrorMessage = "RequiredAttribute_ValidationError")]

    public string InstallationId { get; set; }

    [Required(ErrorMessage = "RequiredAttribute_ValidationError"), 
        AllowedValues("apns", "fcmV1", "browser")]

    public string Platform { get; set; }
    /// <summary>
    /// Not marked Required, so this and the browser subscription fields below may be null.
    /// </summary>
    public string PushChannel { get; set; }
    public string P256dh { get; set; }
    public string Auth { get; set; }
    public string Endpoint { get; set; }

}

/// <summary>
/// Adds no members to ServiceResponse.
/// </summary>
public class RegisterDeviceResponse : ServiceResponse
{
}
