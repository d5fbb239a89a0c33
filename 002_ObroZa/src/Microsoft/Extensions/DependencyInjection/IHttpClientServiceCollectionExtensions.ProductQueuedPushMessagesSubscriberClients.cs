/*
 * Nested HTTP clients implement controller interfaces by turning each call into a JSON POST to a
 * fixed relative route. Each method builds its URL, adding whatever query string BuildQueryString
 * returns. It then hands GetValue that URL together with a factory that does the real request. The
 * factory tags the request's Options with the controller interface, a resolver tag, a map of
 * parameter names to types and the return type. It then serializes the argument with type metadata
 * from the JSON options, sends the request and deserializes the body. QueuedPushMessagesClient and
 * SubscriberApiClient receive their HttpClient, JSON options and prerender state service through
 * the constructor.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using ObroZa.Client.Core.Controllers;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Notifications;
using Serenity.Services;
#nullable enable
#pragma warning disable 108, 114, 472, 612, 1573, 1591, 8073, 3016, 8603, 8604

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class ProductApiClient : ApiClientBase, IProductController, ObroZa.Client.Core.Controllers.IAppController
        {
            /// <summary>
            /// Returns the deserialized ProductRetriveDto, which is null when the response body is
            /// the JSON literal null.
            /// </summary>
            public async Task<ProductRetriveDto?> Create(EntityObjectDto<ProductRetriveDto> body, CancellationToken cancellationToken = default)
            {
                var __url = "api/product/products/create";
                // A null result leaves the URL bare; if it returns "x=1", the URL becomes
                // "api/product/products/create?x=1".
                string? __producedType = BuildQueryString();
                if (__producedType != null)
                    __url = string.Concat(__url, "?", __producedType);

                // The full URL, query string included, goes to GetValue along with the lambda that
                // performs the request.
                return await prerenderState.GetValue(__url, async () =>
                {
                    using var __req = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, __url);

                    // Options entries travel with the request message, where handlers in the
                    // HttpClient pipeline can read them; this method only writes them.
                    _ = __req.Options.TryAdd(nameof(ObroZa.Client.Core.Controllers.IAppController), typeof(ObroZa.Client.Core.Controllers.IProductController));

                    _ = __req.Options.TryAdd("TController.Method.SerializationTypeResolver", "op");

                    // Maps every parameter name to its declared type, the cancellation token
                    // included, so the map mirrors the whole method signature.
                    _ = __req.Options.TryAdd("TController.Method", new Dictionary<string, Type>
                    {
                        [nameof(body)] = typeof(EntityObjectDto<ProductRetriveDto>),
                        [nameof(cancellationToken)] = typeof(CancellationToken)
                    });

                    // The body's type is also stored under the parameter's own name, apart from
                    // the map above.
                    _ = __req.Options.TryAdd(nameof(body), typeof(EntityObjectDto<ProductRetriveDto>));

                    _ = __req.Options.TryAdd("TController.Method.ReturnType", typeof(ProductRetriveDto));

                    // Passing a JsonTypeInfo from jsonOptions makes serialization use the metadata
                    // those options hold for this generic DTO.
                    __req.Content = JsonContent.Create(body, jsonOptions.GetTypeInfo<EntityObjectDto<ProductRetriveDto>>());

                    using HttpResponseMessage __httpRes = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                    // ResponseHeadersRead lets SendAsync finish once the headers arrive, so the
                    // body is streamed here. The using on the response disposes it only after this
                    // read, at the end of the lambda.
                    return await __httpRes.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ProductRetriveDto>(), cancellationToken);

                });
            }
        };

        /// <summary>
        /// Uses the same request shape as Create, applied to listing queued push messages.
        /// </summary>
        internal class QueuedPushMessagesClient : ApiClientBase, IQueuedPushMessagesController, ObroZa.Client.Core.Controllers.IAppController
        {
            private System.Net.Http.HttpClient httpClient;
            private System.Text.Json.JsonSerializerOptions jsonOptions;
            private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService;
            public QueuedPushMessagesClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderStateService = prerenderStateService;
            }

            /// <summary>
            /// Returns the server's ListResponse of notifications for the given list request.
            /// </summary>
            public async Task<ListResponse<RioNotification>> List(ListRequest listRequest)
            {
                var __url = "api/rio/notification/queued-push-message/list";
                string? __queryString = BuildQueryString();
                if (__queryString != null)
                    __url = string.Concat(__url, "?", __queryString);

                // As in Create, the request only runs inside the factory passed to GetValue with
                // the full URL.
                return await prerenderStateService.GetValue(__url, async () =>
                {
                    using var __req = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, __url);

                    _ = __req.Options.TryAdd(nameof(ObroZa.Client.Core.Controllers.IAppController), typeof(ObroZa.Client.Core.Controllers.IQueuedPushMessagesController));

                    _ = __req.Options.TryAdd("TController.Method.SerializationTypeResolver", "lp");


                    // Single-entry map, since List takes only listRequest.
                    _ = __req.Options.TryAdd("TController.Method", new Dictionary<string, Type>
                    {
                        [nameof(listRequest)] = typeof(ListRequest)
                    });

                    _ = __req.Options.TryAdd(nameof(listRequest), typeof(ListRequest));

                    _ = __req.Options.TryAdd("TController.Method.ReturnType", typeof(ListResponse<RioNotification>));

                    __req.Content = JsonContent.Create(listRequest, jsonOptions.GetTypeInfo<ListRequest>());

                    using HttpResponseMessage __httpRes = await httpClient.SendAsync(__req, HttpCompletionOption.ResponseHeadersRead);
                    // No cancellation token reaches either the send or this read, as List takes
                    // none.
                    return await __httpRes.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ListResponse<RioNotification>>());

                });
            }
        };

        internal partial class SubscriberApiClient : ApiClientBase, ISubscriberController, ObroZa.Client.Core.Controllers.IAppController
        {
            private System.Net.Http.HttpClient httpClient;
            private System.Text.Json.JsonSerializerOptions jsonOptions;
            private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService;
            /// <summary>
            /// Only the injected dependencies are stored; this class body declares no calls of its
            /// own.
            /// </summary>
            public SubscriberApiClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderStateService = prerenderStateService;
            }
        };

    }
}
