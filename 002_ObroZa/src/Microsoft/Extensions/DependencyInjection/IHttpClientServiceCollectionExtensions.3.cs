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
        internal partial class ContentClient : ApiClientBase, IContentController, IAppController
        {
            public async Task<string> CreateVod(ObroZa.Shared.Dtos.Content.Vod vod)
            {
                var __url = "api/app/Content/Create-Vod";
                // BuildQueryString comes from ApiClientBase; its result decides whether a query
                // part is added.
                var __queryString = BuildQueryString();
                // A null query string leaves the URL bare; any other value, even an empty one, is
                // appended after "?kind=".
                if (__queryString is not null)
                {
                    __url = string.Concat(__url, "?kind=", __queryString);
                }
                // The URL, query string included, is the prerender cache key, so a reply fetched
                // during server rendering is reused on the client instead of posting again.
                return await prerenderState.GetValue(__url, async () =>
                {
                    using var __req = new HttpRequestMessage(HttpMethod.Post, __url);
                    __req.Options.TryAdd(IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption, typeof(IContentController));
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMap", "Tag");
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMaps", new Dictionary<string, Type>() { { "tags", typeof(ObroZa.Shared.Dtos.Content.Vod) } });
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.EntityType", typeof(ObroZa.Shared.Dtos.Content.Vod));
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.FieldsToSelect", typeof(string));
                    // Serialization goes through the type info from the shared options so Vod is
                    // written with the app's JSON settings.
                    __req.Content = JsonContent.Create(vod, jsonOptions.GetTypeInfo(typeof(ObroZa.Shared.Dtos.Content.Vod)));
                    // ResponseHeadersRead returns once headers arrive; the body is read
                    // afterwards, and the response is disposed only when this lambda returns.
                    using var __res = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
                    // The body is returned as text whatever the status code, so an error reply
                    // reaches the caller as ordinary content.
                    string __content = await __res.Content.ReadAsStringAsync();
                    return __content;
                });
            }
        }
        /// <summary>
        /// Neither call sends a body or reads the reply; only the response headers are awaited.
        /// </summary>
        internal class ContentTagsClient : ApiClientBase, IContentTagsController, IAppController
        {
            private HttpClient httpClient;

            /// <summary>
            /// Only the HttpClient is kept; the options and prerender state passed in are not
            /// stored, so these calls are never cached.
            /// </summary>
            public ContentTagsClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderState)
            {
                this.httpClient = httpClient;
            }

            public async Task Create()
            {
                var __url = "api/content/tags/Create";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    // Unlike CreateVod, the query string follows a bare "?" with no parameter
                    // name.
                    __url = string.Concat(__url, "?", __queryString);
                }
                using var __req = new HttpRequestMessage(HttpMethod.Post, __url);
                __req.Options.TryAdd(IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption, typeof(IContentTagsController));
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMap", "Tag");
                __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.FieldsToSelect", new Dictionary<string, Type>() { });
                using var __res = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
            }
            public async Task List()
            {
                var __url = "api/content/tags/List";
                var __queryString = BuildQueryString();
                if (__queryString is not null)
                {
                    __url = string.Concat(__url, "?", __queryString);
                }
                // Listing is sent as a POST like Create, with the same request options.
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

            public CouponCodesApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderState)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderState = prerenderState;
            }

            /// <summary>
            /// The tenant argument is accepted but not used when building the request.
            /// </summary>
            public async Task<int> ActivateCouponCode(ObroZa.Shared.Dtos.ActivateCouponCodeDto activateCouponCode, string? __tenant = default)
            {
                var __url = "api/coupon-codes/Coupon-Codes/Activate";
                // No query string is added, so every activation shares one cache key whatever
                // coupon is sent; a second call in the same prerender session can get the first
                // reply.
                return await prerenderState.GetValue(__url, async () =>
                {
                    using var __req = new HttpRequestMessage(HttpMethod.Post, __url);
                    __req.Options.TryAdd(IHttpClientBuilderExtensions.ODataClientBuilderExtensions.ControllerTypeHttpRequestOption, typeof(ICouponCodesController));
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMaps", new Dictionary<string, Type>());
                    __req.Options.TryAdd("Bit.Client.Web.ODataClientBuilderExtensions.NavigationPropertyMap", "CouponCode");
                    __req.Content = JsonContent.Create(activateCouponCode, jsonOptions.GetTypeInfo(typeof(ObroZa.Shared.Dtos.ActivateCouponCodeDto)));
                    using var __res = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
                    string __content = await __res.Content.ReadAsStringAsync();
                    // int.Parse throws FormatException if the body is not a plain integer, such as
                    // an error message or JSON object.
                    return int.Parse(__content);
                });
            }
        }
    }
}
