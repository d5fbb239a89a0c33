/*
 * Declares calls for the Nop account flow: phone number confirmation, sending and submitting SMS
 * codes, sign-in, registration with phone verification afterward, sign-up, token generation, and
 * customer info lookup. Each call pairs one request model with one response model.
 */
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Dtos.NopModels.RioAuth;
using ObroZa.Shared.Dtos.NopModels.Register;

namespace ObroZa.Client.Core.Services.Contracts.NopContracts;

public interface INopAuthService
{
    Task<PhoneNumberConfirmationResponse> PhoneNumberConfirmation(PhoneNumberConfirmationModel phoneNumberConfirmationModel);
    Task<SMSCodeVerificationResponse> NopApi_SendOTP(SMSCodeVerificationModel smsCodeVerificationModel);
    Task<SignInResponse> NopApi_SignIn(SignInModel signInModel);
    Task<NopApi_RegisterResponse> NopApi_Register(NopApi_RegisterRequest nopApi_RegisterRequest);
    Task<NopApi_PhoneNumberVerificationAfterRegistrationResponse> NopApi_PhoneNumberVerificationAfterRegistration(NopApi_PhoneNumberVerificationAfterRegistrationRequest nopApi_PhoneNumberVerificationAfterRegistrationRequest);
    Task<NopApi_SubmitSMSCodeVerificationResponse> NopApi_SubmitSMSCodeVerification(NopApi_SubmitSMSCodeVerificationRequest nopApi_SubmitSMSCodeVerificationRequest);
    Task<TokenResponse> GetToken(GenerateTokenRequest generateTokenRequest);
    Task<NopSignUpResponse> SignUp(NopSignUpRequest nopSignUpRequest);
    /// <summary>
    /// The customer GUID is passed as a string, not as a Guid.
    /// </summary>
    Task<NopCustomerInfo> GetCustomerInfo(string nopCustomerGuid);
}
