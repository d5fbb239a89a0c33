namespace Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class AnalyticsLogClient : ApiClientBase, ObroZa.Client.Core.Controllers.IAnalyticsLogController
    {
        private global::System.Net.Http.HttpClient httpClient;

        private global::System.Text.Json.JsonSerializerOptions jsonOptions;

        private global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

        public AnalyticsLogClient(
            global::System.Net.Http.HttpClient __httpClient
            , global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions
            , global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService PrerenderStateService
            )
        {
            httpClient = __httpClient;
            jsonOptions = jsonSerializerOptions;
            prerenderState = PrerenderStateService;
        }

        public async Task<bool> InsertBulkAnalytics2(string token, System.Collections.Generic.List<ObroZa.Shared.Dtos.AnalyticsLog21> analyticsLogs)
        {
            var __url = "api/AnalyticsLog";

            var __queryString = BuildQueryString();
            if (__queryString is not null)
            {
                __url += "?" + __queryString;
            }

            return await prerenderState.GetValue<bool>(__url, async () =>
            {
                using var __request = new HttpRequestMessage(HttpMethod.Post, __url);

                __request.Options.TryAdd("RequestName", typeof(ObroZa.Client.Core.Controllers.IAnalyticsLogController));

                __request.Options.TryAdd("TError", new Dictionary<string, Type> { { "Message", typeof(string) }, { "Details", typeof(List<ObroZa.Shared.Dtos.AnalyticsLog21>) } });

                __request.Options.TryAdd("ResponseType", typeof(string));

                __request.Options.TryAdd("MethodName", "InsertBulkAnalytics2");

                __request.Options.TryAdd("TResult", typeof(bool));

                __request.Content = JsonContent.Create(analyticsLogs, jsonOptions.GetTypeInfo<System.Collections.Generic.List<ObroZa.Shared.Dtos.AnalyticsLog21>>());

                using var __response = await httpClient.SendAsync(__request, HttpCompletionOption.ResponseHeadersRead);
                return await __response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<bool>());
            });
        }
    }

    internal class ConfUserLogClient : ApiClientBase, ObroZa.Client.Core.Controllers.IConfUserLogController
    {
        private global::System.Net.Http.HttpClient httpClient;

        public ConfUserLogClient(
            global::System.Net.Http.HttpClient __httpClient
            , global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions
            , global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService PrerenderStateService
            )
        {
            httpClient = __httpClient;
        }

        public async Task Create()
        {
            var __defaultUrl = "api/v21/ConfUserLog2";
            var __requestUrl = __defaultUrl;

            var __accessToken = BuildQueryString();
            if (__accessToken is not null)
            {
                __requestUrl += "?access_token=" + __accessToken;
            }

            using var __request = new HttpRequestMessage(HttpMethod.Post, __requestUrl);

            __request.Options.TryAdd("RequestName", typeof(ObroZa.Client.Core.Controllers.IConfUserLogController));
            __request.Options.TryAdd("TError", new Dictionary<string, Type> { });
            __request.Options.TryAdd("MethodName", "CreateConfUserLogs2");

            using var __response = await httpClient.SendAsync(__request, HttpCompletionOption.ResponseHeadersRead);

            return;
        }

        public async Task Update()
        {
            var __defaultUrl = "api/v21/ConfUserLog2";
            var __requestUrl = __defaultUrl;

            var __accessToken = BuildQueryString();
            if (__accessToken is not null)
            {
                __requestUrl += "?access_token=" + __accessToken;
            }

            using var __request = new HttpRequestMessage(HttpMethod.Post, __requestUrl);

            __request.Options.TryAdd("RequestName", typeof(ObroZa.Client.Core.Controllers.IConfUserLogController));

            __request.Options.TryAdd("TError", new Dictionary<string, Type> { });

            __request.Options.TryAdd("MethodName", "UpdateConfUserLogs2");

            using var __response = await httpClient.SendAsync(__request, HttpCompletionOption.ResponseHeadersRead);

            return;
        }
    }

    internal partial class ContentClient : ApiClientBase, ObroZa.Client.Core.Controllers.IContentController
    {
        private global::System.Net.Http.HttpClient httpClient;

        private global::System.Text.Json.JsonSerializerOptions jsonOptions;

        private global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

        public ContentClient(
            global::System.Net.Http.HttpClient __httpClient
            , global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions
            , global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService PrerenderStateService
            )
        {
            httpClient = __httpClient;
            jsonOptions = jsonSerializerOptions;
            prerenderState = PrerenderStateService;
        }

        public async Task<string?> Retrieve2(ObroZa.Shared.Dtos.Content.Vod vod)
        {
            var __defaultUrl = "api/v21/Content";
            var __requestUrl = __defaultUrl;

            var __accessToken = BuildQueryString();
            if (__accessToken is not null)
            {
                __requestUrl += "?access_token=" + __accessToken;
            }

            return await prerenderState.GetValue<string>(__requestUrl, async () =>
            {
                using var __request = new HttpRequestMessage(HttpMethod.Post, __requestUrl);

                __request.Options.TryAdd("RequestName", typeof(ObroZa.Client.Core.Controllers.IContentController));
                __request.Options.TryAdd("TError", new Dictionary<string, Type> { });
                __request.Options.TryAdd("ResponseType", typeof(string));
                __request.Options.TryAdd("MethodName", "Retrieve2");
                __request.Options.TryAdd("TResult", typeof(string));

                __request.Content = JsonContent.Create(vod, jsonOptions.GetTypeInfo<global::ObroZa.Shared.Dtos.Content.Vod>(), new System.Net.Http.Headers.MediaTypeHeaderValue("application/json"));
                using var __response = await httpClient.SendAsync(__request);
                return await __response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<string?>());
            });
        }
    }
}
