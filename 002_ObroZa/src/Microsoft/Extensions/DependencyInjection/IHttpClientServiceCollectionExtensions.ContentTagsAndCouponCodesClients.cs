/*
 * Two nested API clients implement controller interfaces by sending HTTP requests through an
 * injected HttpClient. ContentTagsClient's Create and List methods each follow the same steps.
 * They build a fixed relative URL and append the inherited BuildQueryString result when present.
 * They tag the request with options naming the controller type, a navigation property and a field
 * map, then POST it and dispose the response unread. CouponCodesApiClient only stores its three
 * constructor dependencies.
 */
#pragma warning disable SA1402
#pragma warning disable SA1403
#pragma warning disable CS1573
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using Bit.Butil;
using Bit.BlazorUI;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        /// <summary>
        /// Implements IContentTagsController with fire-and-forget style POST calls whose results
        /// are never returned to the caller.
        /// </summary>
        internal class ContentTagsClient : ApiClientBase, IContentTagsController, IAppController
        {
            private HttpClient httpClient;

            public ContentTagsClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderState)
            {
                this.httpClient = httpClient;
            }

            public async Task Create()
            {
                var __url = "api/content/tags/Create";
                var __queryString = BuildQueryString();
                // The query string is appended only when BuildQueryString returns non-null; for
                // example "a=1" turns the URL into "api/content/tags/Create?a=1".
                if (__queryString is not null)
                {
                    __url = string.Concat(__url, "?", __queryString);
                }
                using var __req = new HttpRequestMessage(HttpMethod.Post, __url);
                // These options travel with the request so message handlers in the HttpClient
                // pipeline can read them; TryAdd keeps any value already stored under the same
                // key.
                __req.Options.TryAdd(IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption, typeof(IContentTagsController));
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMap", "Tag");
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.FieldsToSelect", new Dictionary<string, Type>() { });
                // ResponseHeadersRead lets the call finish once headers arrive; the body is never
                // read and nothing here checks the status code.
                using var __res = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
            }
            /// <summary>
            /// Same steps as Create, differing only in the endpoint path.
            /// </summary>
            public async Task List()
            {
                var __url = "api/content/tags/List";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = string.Concat(__url, "?", __queryString);
                }
                using var __req = new HttpRequestMessage(HttpMethod.Post, __url);
                __req.Options.TryAdd(IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption, typeof(IContentTagsController));
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMap", "Tag");
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.FieldsToSelect", new Dictionary<string, Type>() { });
                using var __res = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
            }
        }
        internal partial class CouponCodesApiClient : ApiClientBase, ICouponCodesController, IAppController
        {
            private HttpClient httpClient;
            private JsonSerializerOptions jsonOptions;
            private IPrerenderStateService prerenderState;

            /// <summary>
            /// Keeps all three dependencies in fields.
            /// </summary>
            public CouponCodesApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderState)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderState = prerenderState;
            }
        }
    }
}
