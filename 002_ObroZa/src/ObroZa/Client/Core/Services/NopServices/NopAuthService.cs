/*
 * Client wrapper for the shop backend's authentication, registration, OTP and sign-in endpoints.
 * Most methods forward a request object to the injected request provider: PostAsync takes the
 * typed object, and PostAsyncV2 takes JSON already produced by Serenity.JSON.ToJson.
 * GetCustomerInfo does not use the provider. It builds its own HTTP request against
 * NopSettings.ShopBackendUrl and deserializes the reply with Newtonsoft.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Dtos.NopModels.RioAuth;
using ObroZa.Shared.Dtos.NopModels.Register;

namespace ObroZa.Client.Core.Services.NopServices;

public class NopAuthService : INopAuthService {

    #region Services

    /// <summary>
    /// This is the only field and the only shared state; every method except GetCustomerInfo sends
    /// its call through it.
    /// </summary>
    private readonly IRequestProvider _requestProvider;

    #endregion 

    #region Configurations

    public NopAuthService(IRequestProvider requestProvider) {
        _requestProvider = requestProvider;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Posts the GUID and deserializes the reply as NopCustomerInfo, independently of
    /// _requestProvider and any settings it applies.
    /// </summary>
    public async Task<NopCustomerInfo> GetCustomerInfo(string nopCustomerGuid) {
        // With UseCookies false, the handler attaches no stored cookies and keeps none from
        // responses.
        HttpClient httpClient = new HttpClient(new HttpClientHandler {
            UseCookies = false
        });
        // The body is the GUID wrapped in double quotes, so it forms a JSON string literal; for
        // example, abc is sent as "abc".
        HttpRequestMessage httpRequestMessage = new HttpRequestMessage {
            Method = HttpMethod.Post,
            RequestUri = new Uri(NopSettings.ShopBackendUrl + "/api/GetCustomerInfoByNopGuid"),
            Content = new StringContent($"\"{nopCustomerGuid}\"") {
                Headers = { ContentType = new ("application/json") }
            }
        };

        using var response = await httpClient.SendAsync(httpRequestMessage);

        // A non-success status throws HttpRequestException here, so callers get an exception
        // rather than a default result.
        response.EnsureSuccessStatusCode();

        var tokenResponseString = await response.Content.ReadAsStringAsync();

        if (tokenResponseString is not null) {
            // A body of null deserializes to a null NopCustomerInfo, which is then returned.
            NopCustomerInfo tokenResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<NopCustomerInfo>(tokenResponseString);
            return tokenResponse;
        }

        return default;
    }

    /// <summary>
    /// The request is serialized to a JSON string before the call, because PostAsyncV2 takes the
    /// body as text.
    /// </summary>
    public async Task<TokenResponse> GetToken(GenerateTokenRequest generateTokenRequest) =>
        await _requestProvider.PostAsyncV2<TokenResponse>("api/GenerateToken", Serenity.JSON.ToJson(generateTokenRequest));

    public async Task<NopApi_PhoneNumberVerificationAfterRegistrationResponse> NopApi_PhoneNumberVerificationAfterRegistration(
        NopApi_PhoneNumberVerificationAfterRegistrationRequest nopApi_PhoneNumberVerificationAfterRegistrationRequest) =>
        await _requestProvider.PostAsync<NopApi_PhoneNumberVerificationAfterRegistrationResponse , NopApi_PhoneNumberVerificationAfterRegistrationRequest>
        ("api/NopApi_PhoneNumberVerificationAfterRegistration", nopApi_PhoneNumberVerificationAfterRegistrationRequest);

    public async Task<NopApi_RegisterResponse> NopApi_Register(NopApi_RegisterRequest nopApi_RegisterRequest) =>
    await _requestProvider.PostAsync<NopApi_RegisterResponse , NopApi_RegisterRequest>("api/NopApi_Register", nopApi_RegisterRequest);

    public async Task<SMSCodeVerificationResponse> NopApi_SendOTP(SMSCodeVerificationModel smsCodeVerificationModel) =>
        await _requestProvider.PostAsync<SMSCodeVerificationResponse, SMSCodeVerificationModel>("api/NopApi_SendOTP", smsCodeVerificationModel);

    public async Task<SignInResponse> NopApi_SignIn(SignInModel signInModel) => await _requestProvider
        .PostAsync<SignInResponse, SignInModel>("api/NopApi_SignIn", signInModel);

    public async Task<NopApi_SubmitSMSCodeVerificationResponse> NopApi_SubmitSMSCodeVerification(NopApi_SubmitSMSCodeVerificationRequest nopApi_SubmitSMSCodeVerificationRequest)
        => await _requestProvider.PostAsyncV2<NopApi_SubmitSMSCodeVerificationResponse>("api/NopApi_SubmitSMSCodeVerification", Serenity.JSON.ToJson(nopApi_SubmitSMSCodeVerificationRequest));

    /// <summary>
    /// The route name differs from the method name; this calls
    /// NopApi_ConfirmPhoneNumberAfterRegistration.
    /// </summary>
    public async Task<PhoneNumberConfirmationResponse> PhoneNumberConfirmation(PhoneNumberConfirmationModel phoneNumberConfirmationModel) =>
        await _requestProvider.PostAsync<PhoneNumberConfirmationResponse, PhoneNumberConfirmationModel>("api/NopApi_ConfirmPhoneNumberAfterRegistration", phoneNumberConfirmationModel);

    /// <summary>
    /// Sign-up posts to the SetCustomerInfoWithOrderGuid endpoint.
    /// </summary>
    public async Task<NopSignUpResponse> SignUp(NopSignUpRequest nopSignUpRequest) =>
        await _requestProvider.PostAsyncV2<NopSignUpResponse>("api/SetCustomerInfoWithOrderGuid", Serenity.JSON.ToJson(nopSignUpRequest));

    #endregion

}
