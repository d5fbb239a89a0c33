/*
 * Client-side proxies that turn coupon and account calls into HTTP POST requests. Each method
 * builds a relative URL under api/, serializes its body with JSON type info from the shared
 * JsonSerializerOptions, sends it through the HttpClient and deserializes the reply into the
 * declared return type. Most methods run that exchange inside a delegate handed, together with the
 * URL, to the prerender state service's GetValue. They also tag the request's Options with the
 * controller interface, method name, parameter types and return type, so handlers in the
 * HttpClient pipeline can read them. The last three account methods skip both the GetValue wrapper
 * and the tags.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Exceptions;
using OneOf;
using Serenity.Services;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class CouponCodesApiClient : ApiClientBase, ICouponCodesController, IAppController
    {
        /// <summary>
        /// Posts the DTO as JSON and reads back a bare integer. Because int is a value type there
        /// is no null fallback, so the response body must be a JSON number or deserialization
        /// throws. No cancellation token is accepted, so the caller cannot cancel the request.
        /// </summary>
        public async Task<int> ActivateCouponCode(ActivateCouponCodeDto activateCouponCode, string? slug)
        {
            var requestUrl = $"api/client/activate-coupon-code";
            // BuildQueryString is called with no arguments. Only a non-null result is appended
            // after "?", so a null leaves the URL as the bare route.
            var queryString = BuildQueryString();
            if (queryString is not null)
            {
                requestUrl += $"?{queryString}";
            }
            // The URL is the first argument given to GetValue, along with the delegate that
            // performs the request. The DTO is not part of the URL, so calls that differ only in
            // their body pass the same first argument.
            return await prerenderState.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                // Options entries stay on this HttpRequestMessage for pipeline handlers and are
                // not transmitted to the server. TryAdd on a freshly created message always adds,
                // since no key is present yet.
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(ICouponCodesController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(ActivateCouponCode));
                // Maps each method parameter name to its declared type in declaration order,
                // giving pipeline code the call's full signature.
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["activateCouponCode"] = typeof(ActivateCouponCodeDto),
                    ["slug"] = typeof(string),
                });
                // Only this method records RequestBodyType; the account methods set the other four
                // keys but not this one.
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.RequestBodyType", typeof(ActivateCouponCodeDto));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(int));
                // JsonContent.Create writes the DTO using the type info from jsonOptions and marks
                // the content as JSON; together with the URL, this is all the call sends.
                requestMessage.Content = JsonContent.Create(activateCouponCode, jsonTypeInfo: jsonOptions.GetTypeInfo<ActivateCouponCodeDto>());
                // ResponseHeadersRead lets SendAsync complete as soon as headers arrive, leaving
                // ReadFromJsonAsync to stream the body. The using declaration keeps the response
                // alive until that read has been awaited, because disposal happens only when the
                // delegate returns. The status code is not checked here, so whatever body arrives
                // is read as the return type.
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<int>());
            });
        }
    }

    internal partial class AccountApiClient : ApiClientBase, IAccountController, IAppController
    {
        /// <summary>
        /// Every account method sends through this client with a relative URL, so its BaseAddress
        /// must be set or SendAsync throws.
        /// </summary>
        private HttpClient httpClient;
        /// <summary>
        /// Provides the JsonTypeInfo used both to serialize request bodies and to read responses.
        /// </summary>
        private JsonSerializerOptions jsonOptions;
        /// <summary>
        /// Receives the URL and request delegate for the ten account methods that go through
        /// GetValue.
        /// </summary>
        private IPrerenderStateService prerenderStateService;

        /// <summary>
        /// Stores the three dependencies without checks, so a null argument surfaces only when a
        /// method first uses that field.
        /// </summary>
        public AccountApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderStateService = prerenderStateService;
        }

        /// <summary>
        /// Forwards the cancellation token to both SendAsync and the body read, so cancelling stops
        /// either the wait for headers or the streaming of the body.
        /// </summary>
        public async Task<SignInResponseDto> GenerateToken21(SignInRequestDto body, CancellationToken cancellationToken)
        {
            var requestUrl = $"api/identity/account/generate-token-21";
            // The route is fixed, so every call passes the same URL to GetValue whatever sign-in
            // data the body carries.
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(GenerateToken21));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["body"] = typeof(SignInRequestDto),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(SignInResponseDto));
                requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<SignInRequestDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                // A body of literal null deserializes to null, which ?? new() replaces with an
                // empty instance, so callers never receive null here. Malformed JSON still throws.
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SignInResponseDto>(), cancellationToken) ?? new();
            });
        }

        /// <summary>
        /// Same shape as GenerateToken21, but with a ServiceRequest body and a RetrieveResponse of
        /// UserDto as the result.
        /// </summary>
        public async Task<RetrieveResponse<UserDto>> GetLoginUserData21(ServiceRequest body, CancellationToken cancellationToken)
        {
            var requestUrl = $"api/identity/account/get-login-user-data-21";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(GetLoginUserData21));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["body"] = typeof(ServiceRequest),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(RetrieveResponse<UserDto>));
                requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<ServiceRequest>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<RetrieveResponse<UserDto>>(), cancellationToken) ?? new();
            });
        }

        /// <summary>
        /// Unlike SignUp further down, this method does not inspect the status code, so any body
        /// the server returns is read as ServiceResponse.
        /// </summary>
        public async Task<ServiceResponse> SignUpWithGoogleRecaptcha(SignUpRequest body, CancellationToken cancellationToken)
        {
            var requestUrl = $"api/identity/account/sign-up-with-google-recaptcha";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(SignUpWithGoogleRecaptcha));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["body"] = typeof(SignUpRequest),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(ServiceResponse));
                requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<SignUpRequest>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ServiceResponse>(), cancellationToken) ?? new();
            });
        }

        /// <summary>
        /// The body parameter is declared as Object, so callers may pass any value. It is
        /// serialized with the type info for Object, and the reply is read as ServerDateTime, or a
        /// new ServerDateTime if the body is JSON null.
        /// </summary>
        public async Task<ServerDateTime> GetServerDateTime(Object body, CancellationToken cancellationToken)
        {
            var requestUrl = $"api/identity/account/get-server-date-time";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(GetServerDateTime));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["body"] = typeof(Object),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(ServerDateTime));
                requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<Object>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ServerDateTime>(), cancellationToken) ?? new();
            });
        }

        /// <summary>
        /// Takes no cancellation token, so the caller cannot cancel the send or the read. The same
        /// holds for the serial-key and device-registration methods that follow.
        /// </summary>
        public async Task<UpdateProfileResponseDto> UpdateUserProfile(UpdateProfileRequestDto updateProfileRequest)
        {
            var requestUrl = $"api/identity/account/update-user-profile";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(UpdateUserProfile));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["updateProfileRequest"] = typeof(UpdateProfileRequestDto),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(UpdateProfileResponseDto));
                requestMessage.Content = JsonContent.Create(updateProfileRequest, jsonTypeInfo: jsonOptions.GetTypeInfo<UpdateProfileRequestDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<UpdateProfileResponseDto>()) ?? new();
            });
        }

        /// <summary>
        /// Sends and receives SerialkeyRegisterDto. Its route is the only thing that differs from
        /// RegisterSerialKey below.
        /// </summary>
        public async Task<SerialkeyRegisterDto> UnablockAndRegisterSerialKey(SerialkeyRegisterDto serialkeyRegister, string macAddress)
        {
            var requestUrl = $"api/identity/account/unablock-and-register-serial-key";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(UnablockAndRegisterSerialKey));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["serialkeyRegister"] = typeof(SerialkeyRegisterDto),
                    ["macAddress"] = typeof(string),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(SerialkeyRegisterDto));
                requestMessage.Content = JsonContent.Create(serialkeyRegister, jsonTypeInfo: jsonOptions.GetTypeInfo<SerialkeyRegisterDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SerialkeyRegisterDto>()) ?? new();
            });
        }

        public async Task<SerialkeyRegisterDto> RegisterSerialKey(SerialkeyRegisterDto serialkeyRegister, string macAddress)
        {
            var requestUrl = $"api/identity/account/register-serial-key";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(RegisterSerialKey));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["serialkeyRegister"] = typeof(SerialkeyRegisterDto),
                    ["macAddress"] = typeof(string),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(SerialkeyRegisterDto));
                requestMessage.Content = JsonContent.Create(serialkeyRegister, jsonTypeInfo: jsonOptions.GetTypeInfo<SerialkeyRegisterDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SerialkeyRegisterDto>()) ?? new();
            });
        }

        /// <summary>
        /// Mirrors RegisterSerialKey, with SerialkeyDeregisterDto as both the request body and the
        /// result.
        /// </summary>
        public async Task<SerialkeyDeregisterDto> UnRegisterSerialKey(SerialkeyDeregisterDto serialkeyDeregister, string macAddress)
        {
            var requestUrl = $"api/identity/account/un-register-serial-key";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(UnRegisterSerialKey));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["serialkeyDeregister"] = typeof(SerialkeyDeregisterDto),
                    ["macAddress"] = typeof(string),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(SerialkeyDeregisterDto));
                requestMessage.Content = JsonContent.Create(serialkeyDeregister, jsonTypeInfo: jsonOptions.GetTypeInfo<SerialkeyDeregisterDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SerialkeyDeregisterDto>()) ?? new();
            });
        }

        /// <summary>
        /// Posts the device installation DTO and returns the server's SaveResponse, or an empty one
        /// when the body is JSON null.
        /// </summary>
        public async Task<SaveResponse> RegisterDeviceForPushNotification(DeviceInstallationDto deviceInstallation)
        {
            var requestUrl = $"api/identity/account/register-device-for-push-notification";
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(RegisterDeviceForPushNotification));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["deviceInstallation"] = typeof(DeviceInstallationDto),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(SaveResponse));
                requestMessage.Content = JsonContent.Create(deviceInstallation, jsonTypeInfo: jsonOptions.GetTypeInfo<DeviceInstallationDto>());
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SaveResponse>()) ?? new();
            });
        }

        public async Task<int> DeregisterDeviceForPushNotification(string deviceInstallationId)
        {
            // A null id becomes an empty string, so the URL ends with a trailing slash. Other ids
            // are percent-encoded, so "a b/c" becomes "a%20b%2Fc" and stays a single path segment.
            var requestUrl = $"api/identity/account/deregister-device-for-push-notification/{Uri.EscapeDataString(deviceInstallationId?.ToString() ?? "")}";
            // Because the id is part of the URL, different ids give GetValue different first
            // arguments.
            return await prerenderStateService.GetValue(requestUrl, async () =>
            {
                using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.ControllerType", typeof(IAccountController));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodName", nameof(DeregisterDeviceForPushNotification));
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodParameters", new Dictionary<string, Type>
                {
                    ["deviceInstallationId"] = typeof(string),
                });
                requestMessage.Options.TryAdd("Bit.BlazorUI.HttpClient.MethodReturnType", typeof(int));
                // No Content is set, so the POST goes out with an empty body. As with
                // ActivateCouponCode, the reply must be a JSON number.
                using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<int>());
            });
        }

        /// <summary>
        /// A refused sign-up (a status other than success) comes back as the server's error body.
        /// </summary>
        public async Task<OneOf<ServiceResponse, RestErrorInfo>> SignUp(SignUpRequestDto body, CancellationToken cancellationToken)
        {
            // Bypasses GetValue and sets no Options metadata, so pipeline handlers that read those
            // keys find none on this request.
            var requestUrl = $"api/identity/account/sign-up";
            using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
            requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<SignUpRequestDto>());
            using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            // IsSuccessStatusCode covers 200 through 299. A 400, for example, takes the
            // RestErrorInfo branch and a 200 the ServiceResponse branch, each converted implicitly
            // to the OneOf result.
            if (response.IsSuccessStatusCode is false)
                return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<RestErrorInfo>(), cancellationToken) ?? new();
            return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ServiceResponse>(), cancellationToken) ?? new();
        }

        /// <summary>
        /// Unlike SignUp, this method checks no status, so any response body is read as
        /// ServiceResponse. A JSON null becomes an empty instance.
        /// </summary>
        public async Task<ServiceResponse> SubmitOtpSignUpAsync(SubmitOtpSignUpRequestDto body, CancellationToken cancellationToken)
        {
            var requestUrl = $"api/identity/account/submit-otp-sign-up";
            using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
            requestMessage.Content = JsonContent.Create(body, jsonTypeInfo: jsonOptions.GetTypeInfo<SubmitOtpSignUpRequestDto>());
            using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ServiceResponse>(), cancellationToken) ?? new();
        }

        public async Task<ResendConfirmationOtpResponseDto> ResendConfirmationOtpByEmail(string userId, CancellationToken cancellationToken)
        {
            // Uri.EscapeDataString throws ArgumentNullException for a null userId, unlike the
            // null-to-empty handling in DeregisterDeviceForPushNotification. A non-null id is
            // percent-encoded into a single path segment.
            var requestUrl = $"api/identity/account/resend-confirmation-otp-by-email/{Uri.EscapeDataString(userId)}";
            using var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl);
            // The POST carries no content; the user id travels only in the path.
            using var response = await httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ResendConfirmationOtpResponseDto>(), cancellationToken) ?? new();
        }
    }
}
