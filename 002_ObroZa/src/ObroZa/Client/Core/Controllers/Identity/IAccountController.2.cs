/*
 * Declares account calls under the api route: token issue and signed-in user data, sign-up with
 * its OTP confirmation, profile update, serial key registration, and registration of devices for
 * push notifications. The serial key calls take the token as a separate argument. The sign-in,
 * sign-up and user data calls have no token parameter, and they accept an optional
 * CancellationToken.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using OneOf;
using Serenity.Services;
using System.ComponentModel.DataAnnotations;
namespace ObroZa.Client.Core.Controllers.Identity;

[InterfaceName("api/[controller]/[action]")]
public partial interface IAccountController : IAppController
{
    [MethodRoute]
    Task<SignInResponseDto> GenerateToken21(SignInRequestDto body, CancellationToken cancellationToken = default);

    [MethodRoute]
    Task<RetrieveResponse<UserDto>> GetLoginUserData21(ServiceRequest body, CancellationToken cancellationToken = default);

    [MethodRoute]
    Task<ServiceResponse> SignUpWithGoogleRecaptcha(SignUpRequest body, CancellationToken cancellationToken = default);

    /// <summary>
    /// The body is dynamic, so any object compiles as the argument.
    /// </summary>
    [MethodRoute]
    Task<ServerDateTime> GetServerDateTime(dynamic body, CancellationToken cancellationToken = default);

    [MethodRoute]
    Task<UpdateProfileResponseDto> UpdateUserProfile(UpdateProfileRequestDto updateProfileRequest);

    /// <summary>
    /// Uses the same DTO type in and out as RegisterSerialKey, with the token passed separately.
    /// </summary>
    [MethodRoute]
    Task<SerialkeyRegisterDto> UnablockAndRegisterSerialKey(SerialkeyRegisterDto serialkeyRegister,string token);

    [MethodRoute]
    Task<SerialkeyRegisterDto> RegisterSerialKey(SerialkeyRegisterDto serialkeyRegister, string token);

    [MethodRoute]
    Task<SerialkeyDeregisterDto> UnRegisterSerialKey(SerialkeyDeregisterDto serialkeyDeregister, string token);

    [MethodRoute]
    Task<SaveResponse> RegisterDeviceForPushNotification(Shared.Dtos.PushNotification.DeviceInstallationDto deviceInstallation);

    /// <summary>
    /// Takes only the installation id string and answers with an integer.
    /// </summary>
    [MethodRoute]
    Task<int> DeregisterDeviceForPushNotification(string deviceInstallationId);

    /// <summary>
    /// Registers a new user; the reply is the server's answer, or the errors it reports per field.
    /// </summary>
    [MethodRoute]
    Task<OneOf<ServiceResponse, RestErrorInfo>> SignUp(SignUpRequestDto body, CancellationToken cancellationToken = default);

    [MethodRoute]
    Task<ServiceResponse> SubmitOtpSignUpAsync(SubmitOtpSignUpRequestDto body, CancellationToken cancellationToken = default);

    /// <summary>
    /// Identifies the user by a user id string, not by an email address.
    /// </summary>
    [MethodRoute]
    Task<ResendConfirmationOtpResponseDto> ResendConfirmationOtpByEmail(string userId, CancellationToken cancellationToken = default);
}
