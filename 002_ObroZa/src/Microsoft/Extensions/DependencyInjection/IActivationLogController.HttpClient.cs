/*
 * Sends activation-log calls as HTTP POSTs to api/ActivationLog endpoints, with each URL built
 * from a fixed path plus whatever BuildQueryString returns. GetAl and ABO serialize their DTO
 * argument as JSON content. They route the send through prerenderStateService.GetValue, keyed by
 * the final URL, so the request runs only inside the delegate they supply. CheckIn and CheckOut
 * post with no body and read nothing from the reply. Every request carries options naming the
 * controller interface, an OData version and an EntitiesData map, and handlers in the HttpClient
 * pipeline can read these.
 */
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {

        internal partial class ActivationApiClient : ApiClientBase, IActivationLogController, IAppController
        {
            public async Task<SerialKeyActivationResponseDto> GetAl(ActivationRetriveDto activationRetrive, string key)
            {
                var __url = $"api/ActivationLog/GetAl";
                // A null result leaves the bare path, "api/ActivationLog/GetAl"; a result such as
                // "a=1" would give "api/ActivationLog/GetAl?a=1".
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = __url + "?" + __queryString;
                }

                // The full URL, query string included, is the key handed to GetValue, and the HTTP
                // work is done only by the delegate passed with it.
                return await prerenderStateService.GetValue<SerialKeyActivationResponseDto>(__url, async () =>
                {
                    using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                    // The message is new, so each TryAdd here adds its option.
                    __httpRequestMessage.Options.TryAdd(nameof(IAppController), typeof(IActivationLogController));
                    __httpRequestMessage.Options.TryAdd("OData-Version", "4.0");
                    // Maps each parameter name to its type; for this call it lists both
                    // ActivationRetrive and Key.
                    __httpRequestMessage.Options.TryAdd("EntitiesData", new Dictionary<string, Type>
                    {
                        ["ActivationRetrive"] = typeof(ActivationRetriveDto),
                        ["Key"] = typeof(string),
                    });
                    // The body uses the type info from jsonOptions, so that options object's
                    // naming and converter settings apply.
                    __httpRequestMessage.Content = JsonContent.Create(activationRetrive, jsonOptions.GetTypeInfo<ActivationRetriveDto>());
                    __httpRequestMessage.Options.TryAdd("EntityType", typeof(ActivationRetriveDto));
                    __httpRequestMessage.Options.TryAdd("ResultType", typeof(SerialKeyActivationResponseDto));

                    // ResponseHeadersRead returns once headers arrive. The body is read before the
                    // using scope ends, so the response is disposed only after deserialization.
                    using var __httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                    // The ! only silences the nullable warning; a JSON null body still comes back
                    // as null.
                    return (await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SerialKeyActivationResponseDto>(), default))!;
                });
            }

            public async Task CheckIn()
            {
                var __url = $"api/ActivationLog/CheckIn";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = __url + "?" + __queryString;
                }

                // Posts without content, and the only options are the controller, version and an
                // empty EntitiesData map.
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd(nameof(IAppController), typeof(IActivationLogController));
                __httpRequestMessage.Options.TryAdd("OData-Version", "4.0");
                __httpRequestMessage.Options.TryAdd("EntitiesData", new Dictionary<string, Type>
                {
                });

                // Nothing is read from the response, so the task completes once headers arrive and
                // the response is then disposed.
                using var __httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                return;
            }

            public async Task<int> ABO(SerialKeyActivationDto serialKeyActivation)
            {
                var __url = $"api/ActivationLog/ABO";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = __url + "?" + __queryString;
                }

                // Same keyed GetValue path as GetAl, but the result is an int.
                return await prerenderStateService.GetValue<int>(__url, async () =>
                {
                    using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                    __httpRequestMessage.Options.TryAdd(nameof(IAppController), typeof(IActivationLogController));
                    __httpRequestMessage.Options.TryAdd("OData-Version", "4.0");
                    __httpRequestMessage.Options.TryAdd("EntitiesData", new Dictionary<string, Type>
                    {
                    });
                    __httpRequestMessage.Content = JsonContent.Create(serialKeyActivation, jsonOptions.GetTypeInfo<SerialKeyActivationDto>());

                    using var __httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                    // The body must be a bare JSON number such as 5 to deserialize into the int.
                    return await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<int>(), default);
                });
            }

            public async Task CheckOut()
            {
                var __url = $"api/ActivationLog/CheckOut";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = __url + "?" + __queryString;
                }

                // Built the same way as CheckIn, differing only in the endpoint path.
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd(nameof(IAppController), typeof(IActivationLogController));
                __httpRequestMessage.Options.TryAdd("OData-Version", "4.0");
                __httpRequestMessage.Options.TryAdd("EntitiesData", new Dictionary<string, Type>
                {
                });

                // As in CheckIn, the response is disposed without its status or body being read.
                using var __httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                return;
            }

        }

    }

}
