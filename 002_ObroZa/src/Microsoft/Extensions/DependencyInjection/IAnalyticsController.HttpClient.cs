/*
 * Fetches analytics records for one activation with a single HTTP GET and deserializes the JSON
 * reply into a list of Analytics21.
 */
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Request;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {

        internal class AnalyticsApiClient : ApiClientBase, IAnalyticsController, IAppController
        {
            private HttpClient httpClient;
            private JsonSerializerOptions jsonOptions;
            private IPrerenderStateService prerenderState;

            /// <summary>
            /// The three dependencies are stored as given and are not checked for null.
            /// </summary>
            public AnalyticsApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderState)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderState = prerenderState;
            }

            public async Task<List<Analytics21>> GetAnalyticsDataByActivationId(int activationId, string key)
            {
                // Only activationId goes into the query string, escaped; an id of 42 yields
                // "...?activationId=42".
                var __url = $"api/Analytics/GetAnalyticsDataByActivationId?activationId={Uri.EscapeDataString(activationId.ToString())}";

                // GetFromJsonAsync throws on a non-success status. The ! does not guard against a
                // JSON null body.
                return (await httpClient.GetFromJsonAsync(__url, jsonOptions.GetTypeInfo<List<Analytics21>>()))!;
            }

        }

    }

}
