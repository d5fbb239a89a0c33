/*
 * Exposes one GET endpoint as a typed client method that returns raw JSON as a JsonElement. The
 * URL is built from the escaped route and query values plus any shared query string, and it also
 * serves as the key passed to the prerender state service. That service gets a factory that sends
 * the request, tagged with options describing the call, over the injected HttpClient. The factory
 * then deserializes the response body using the injected serializer options.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    /// <summary>
    /// This class contains all operations from MinimalApiController.
    /// </summary>
    internal class MinimalApiClient : IHttpClientServiceCollectionExtensions.ApiClientBase, ObroZa.Client.Core.Controllers.IMinimalApiController, ObroZa.Client.Core.Controllers.IAppController
    {
        /// <summary>
        /// The HTTP client, serializer options and prerender state service are injected once
        /// through the constructor and then only read by each request.
        /// </summary>
        private System.Net.Http.HttpClient httpClient;
        private System.Text.Json.JsonSerializerOptions jsonOptions;
        private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

        public MinimalApiClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderState = prerenderState;
        }

        /// <inheritdoc cref="MinimalApiController.MinimalApiSample(String, String, CancellationToken)" />
        public async Task<System.Text.Json.JsonElement> MinimalApiSample(string routeParameter, string queryStringParameter, CancellationToken cancellationToken = default)
        {
            {
                // Route and query values are escaped before they are joined into the URL, so reserved
                // characters in them stay part of the value.
                var __url = StringTable.juv(30594) + Uri.EscapeDataString(routeParameter ?? string.Empty) + StringTable.juv(30714) + Uri.EscapeDataString(queryStringParameter ?? string.Empty);
                // The shared query string from the base class is appended only when it is
                // non-null, so a null result leaves the URL unchanged.
                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __url += StringTable.juv(30673) + __queryString;
                }

                // The key is the complete URL, so calls with different route or query values, such
                // as "a" versus "b", pass different keys.
                var __response = await prerenderState.GetValue<System.Text.Json.JsonElement>(__url, async () =>
                {
                        // The request carries typed metadata in its Options: the controller
                        // interface, a string value, a map of parameter names to types, and the
                        // JsonElement result type.
                        using var __httpRequest = new HttpRequestMessage(HttpMethod.Get, __url);
                        __httpRequest.Options.TryAdd(StringTable.juv(30675), typeof(IMinimalApiController));
                        __httpRequest.Options.TryAdd(StringTable.juv(30553), StringTable.juv(29876));
                        __httpRequest.Options.TryAdd(StringTable.juv(30659), new Dictionary<string, Type>
                        {
                            [StringTable.juv(30520)] = typeof(string),
                            [StringTable.juv(30503)] = typeof(string),
                            [StringTable.juv(30565)] = typeof(CancellationToken),
                        });
                        __httpRequest.Options.TryAdd(StringTable.juv(29861), typeof(System.Text.Json.JsonElement));

                        // ResponseHeadersRead lets SendAsync return once the headers arrive, and
                        // the body is then streamed into the JSON reader below.
                        using var __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                        return await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<System.Text.Json.JsonElement>(), cancellationToken);
                });

                return __response;
            }
        }
    }
}
