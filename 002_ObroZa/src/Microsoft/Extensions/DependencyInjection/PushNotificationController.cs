/*
 * Calls the internal app PushNotification endpoints to register and deregister a device for push
 * notifications, each method sending one POST and discarding the response. RegisterDevice
 * serializes a DeviceInstallationDto as the JSON body, while DeregisterDevice puts the device id
 * in the URL path and sends no body. Both append an access_token query parameter when the base
 * class's BuildQueryString returns one, tag the request Options with logging and type metadata,
 * and pass their cancellation token to SendAsync. Neither method goes through
 * prerenderStateService.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.PushNotification;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class PushNotificationController(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService = default) : ApiClientBase, ObroZa.Client.Core.Controllers.PushNotification.IPushNotificationController, ObroZa.Client.Core.Controllers.IAppController
        {
            public async Task RegisterDevice(DeviceInstallationDto deviceInstallation, CancellationToken cancellationToken = default)
            {
                var __url = $"/api/internal/app/PushNotification/RegisterDevice";
                var __activeAccessToken = BuildQueryString();
                if (__activeAccessToken is not null) __url += $"?access_token={__activeAccessToken}";
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd("ControllerLog", "API [PushNotification] RegisterDevice");
                __httpRequestMessage.Options.TryAdd("HttpClientMember", typeof(ObroZa.Client.Core.Controllers.PushNotification.IPushNotificationController));
                // A null TResponse records that this call expects no response body type.
                __httpRequestMessage.Options.TryAdd("TResponse", null);
                __httpRequestMessage.Options.TryAdd("MethodParameters", new Dictionary<string, Type?>
                {
                    { "request", typeof(DeviceInstallationDto) },
                    { "cancellationToken", typeof(CancellationToken) },
                });

                // The response that follows is only acquired and disposed; with
                // ResponseHeadersRead its body is never read, so the returned task completes once
                // headers arrive.
                __httpRequestMessage.Content = JsonContent.Create(deviceInstallation, jsonTypeInfo: jsonOptions.GetTypeInfo<DeviceInstallationDto>());
                using HttpResponseMessage _ = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            }

            public async Task DeregisterDevice(string deviceId, CancellationToken cancellationToken = default)
            {
                // EscapeDataString keeps the id inside one path segment, for example a/b becomes
                // a%2Fb, and it throws ArgumentNullException for a null deviceId before any
                // request is built.
                var __url = $"/api/internal/app/PushNotification/{Uri.EscapeDataString(deviceId)}";
                var __activeAccessToken = BuildQueryString();
                if (__activeAccessToken is not null) __url += $"?access_token={__activeAccessToken}";
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd("ControllerLog", "API [PushNotification] DeregisterDevice");
                __httpRequestMessage.Options.TryAdd("HttpClientMember", typeof(ObroZa.Client.Core.Controllers.PushNotification.IPushNotificationController));
                // Unlike RegisterDevice, no TResponse entry is added here and no Content is set,
                // so the POST goes out with an empty body.
                __httpRequestMessage.Options.TryAdd("MethodParameters", new Dictionary<string, Type?>
                {
                    { "deviceId", typeof(string) },
                    { "cancellationToken", typeof(CancellationToken) },
                });

                using HttpResponseMessage _ = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            }
        }
    }
}
