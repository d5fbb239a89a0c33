/*
 * Each nested context class holds a target Url, a request payload and the owning AccountApiClient,
 * and makes one HTTP call through that client's httpClient and jsonOptions. The POST methods build
 * a request and tag it with Bit* entries in its Options. They then attach the payload as JSON,
 * send it, and parse the response body into the declared result type. The GET method sets no tags
 * and sends no body, and reads a plain integer. Callers must fill the fields before the async
 * method runs, because each method reads them directly.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class AccountApiClient : ApiClientBase, ObroZa.Client.Core.Controllers.Identity.IAccountController, ObroZa.Client.Core.Controllers.IAppController
    {
        internal sealed partial class RegisterSerialkeyContext
        {
            /// <summary>
            /// Posts serialkeyRegister to Url and returns the reply parsed as the same DTO type,
            /// using Owner for the HttpClient and serializer settings.
            /// </summary>
            internal async Task<ObroZa.Shared.Dtos.SerialkeyRegisterDto> RegisterSerialkeyAsync()
            {
                using var __httpRequest = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, Url);
                // TryAdd stores a key only if it is absent. Every key is new on this fresh
                // request, so all five entries are stored. Handlers in the HttpClient pipeline can
                // read these values from the request's Options.
                __httpRequest.Options.TryAdd("BitPreviousPageType", typeof(ObroZa.Client.Core.Controllers.Identity.IAccountController));
                __httpRequest.Options.TryAdd("BitKebabClassName", "IHttpClientServiceCollectionExtensions");
                __httpRequest.Options.TryAdd("BitDictionaryTypes", new Dictionary<string, Type> { { nameof(ObroZa.Shared.Dtos.SerialkeyRegisterDto), typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto) }, { "serialkey-register-dto", typeof(string) } });
                __httpRequest.Options.TryAdd("BitHttpRequestMessageContentType", typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto));
                __httpRequest.Options.TryAdd("BitOpenApiOperationContentType", typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto));

                // Serialization uses the type metadata taken from jsonOptions. With mediaType
                // null, JsonContent sends its default of application/json with UTF-8.
                __httpRequest.Content = System.Net.Http.Json.JsonContent.Create(serialkeyRegister, Owner.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(), mediaType: null);

                // ResponseHeadersRead returns as soon as the headers arrive, while the body is
                // still streaming. The using keeps the response undisposed until the read below
                // completes.
                using var __httpResponse = await Owner.httpClient.SendAsync(__httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                // Parses the body with the same DTO type metadata that was used to serialize the
                // request.
                return await System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(__httpResponse.Content, Owner.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>());
            }
        }

        internal sealed class DeregisterSerialkeyContext
        {
            /// <summary>
            /// Set this field, serialkeyDeregister and Client before calling
            /// DeregisterSerialkeyAsync. A null Client throws NullReferenceException when
            /// jsonOptions is accessed.
            /// </summary>
            public string Url;
            public ObroZa.Shared.Dtos.SerialkeyDeregisterDto serialkeyDeregister;
            public AccountApiClient Client;

            /// <summary>
            /// Follows the register flow, but reaches the HttpClient and JSON settings through the
            /// Client field.
            /// </summary>
            internal async Task<ObroZa.Shared.Dtos.SerialkeyDeregisterDto> DeregisterSerialkeyAsync()
            {
                using var __httpRequest = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, Url);
                __httpRequest.Options.TryAdd("BitPreviousPageType", typeof(ObroZa.Client.Core.Controllers.Identity.IAccountController));
                __httpRequest.Options.TryAdd("BitKebabClassName", "IHttpClientServiceCollectionExtensions");
                __httpRequest.Options.TryAdd("BitDictionaryTypes", new Dictionary<string, Type> { { nameof(ObroZa.Shared.Dtos.SerialkeyDeregisterDto), typeof(ObroZa.Shared.Dtos.SerialkeyDeregisterDto) }, { "serialkey-deregister-dto", typeof(string) } });
                __httpRequest.Options.TryAdd("BitHttpRequestMessageContentType", typeof(ObroZa.Shared.Dtos.SerialkeyDeregisterDto));
                __httpRequest.Options.TryAdd("BitOpenApiOperationResponseType", typeof(ObroZa.Shared.Dtos.SerialkeyDeregisterDto));
                __httpRequest.Content = System.Net.Http.Json.JsonContent.Create(serialkeyDeregister, Client.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyDeregisterDto>(), mediaType: null);

                using var __httpResponse = await Client.httpClient.SendAsync(__httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                return await System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<ObroZa.Shared.Dtos.SerialkeyDeregisterDto>(__httpResponse.Content, Client.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyDeregisterDto>());
            }
        }

        internal sealed class RegisterDeviceInstallationContext
        {
            public string Url;
            public ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto deviceInstallation;
            public AccountApiClient Client;

            /// <summary>
            /// 新增/更新設備
            /// </summary>
            internal async Task<Serenity.Services.SaveResponse> RegisterDeviceInstallationAsync()
            {
                using var __httpRequest = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, Url);
                __httpRequest.Options.TryAdd("BitPreviousPageType", typeof(ObroZa.Client.Core.Controllers.Identity.IAccountController));
                // Unlike the serial key requests, this one carries a BitUniqueMethodName entry in
                // place of BitKebabClassName.
                __httpRequest.Options.TryAdd("BitUniqueMethodName", "DeviceInstallation");
                __httpRequest.Options.TryAdd("BitDictionaryTypes", new Dictionary<string, Type> { { nameof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto), typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto) } });
                __httpRequest.Options.TryAdd("BitHttpRequestMessageContentType", typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto));
                __httpRequest.Options.TryAdd("BitOpenApiOperationResponseType", typeof(Serenity.Services.SaveResponse));
                __httpRequest.Content = System.Net.Http.Json.JsonContent.Create(deviceInstallation, Client.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto>(), mediaType: null);

                using var __httpResponse = await Client.httpClient.SendAsync(__httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                // The reply is parsed as a Serenity SaveResponse, not as the posted DTO type.
                return await System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<Serenity.Services.SaveResponse>(__httpResponse.Content, Client.jsonOptions.GetTypeInfo<Serenity.Services.SaveResponse>());
            }
        }

        internal sealed partial class DeviceInstallationIdContext
        {
            public string Url;
            public string deviceInstallationId;
            /// <summary>
            /// Supplies both the HttpClient and the JSON settings for the GET.
            /// </summary>
            public AccountApiClient Client;

            /// <summary>
            /// Asks for the number of users of the device installation with a GET to Url.
            /// </summary>
            internal async Task<int> GetUserCountAsync()
            {
                // A plain GET with no body and no Options entries, so Url alone shapes the
                // request.
                using var __httpResponse = await Client.httpClient.GetAsync(Url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                // The body must be a JSON number. A body of 3 yields 3, and non-numeric content
                // makes the read throw a JsonException.
                return await System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<int>(__httpResponse.Content, Client.jsonOptions.GetTypeInfo<int>());
            }
        }
    }
}
