/*
 * Typed HTTP client calls for activation, product listing and course completion. Each public
 * method fills a nested request object with its payload, a back-reference to the client and a URL.
 * It adds a query string when BuildQueryString returns one, then hands the URL and the request's
 * send method to prerenderStateService.GetValue. ActivateCouponRequest performs the actual POST:
 * it records the controller, parameter and return types in the message's Options, sends the DTO as
 * JSON and reads JSON back. ActivationDetailClient keeps its own HttpClient, serializer options
 * and prerender state, all taken from its constructor.
 */
#pragma warning disable

using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class ActivationClient : IHttpClientServiceCollectionExtensions.ApiClientBase, ObroZa.Client.Core.Controllers.IActivationController, ObroZa.Client.Core.Controllers.IAppController
    {
        /// <summary>
        /// Nothing goes out directly here; the request's PostActivationRetrieveAsync is passed to
        /// GetValue as a delegate, together with the final URL.
        /// </summary>
        public async System.Threading.Tasks.Task<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto> activate(ObroZa.Shared.Dtos.ActivationRetriveDto activationRetrive, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var __request = new ActivateCouponRequest();
            __request.activationRetrive = activationRetrive;
            __request.ParentClient = this;
            __request.Url = global::StringTable.juv(25561);
            // A null result leaves the route untouched, so the separator string is added only when
            // there are query parameters.
            var queryString = this.BuildQueryString();
            if (queryString is not null) __request.Url += (global::StringTable.juv(25382) + queryString);

            // The full URL, query string included, is the first argument to GetValue, so calls
            // that differ only in their query string reach GetValue with different URLs.
            return await this.prerenderStateService.GetValue<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto>(__request.Url, __request.PostActivationRetrieveAsync);
        }

        /// <summary>
        /// Unlike the other two methods, this one copies the caller's cancellationToken onto the
        /// request object.
        /// </summary>
        public async global::System.Threading.Tasks.Task<global::Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>> listProducts(global::Serenity.Services.ListRequest body, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var __request = new ListRequestContext();
            __request.body = body;
            __request.ParentClient = this;
            __request.cancellationToken = cancellationToken;
            __request.Url = global::StringTable.juv(25384);
            var queryString = this.BuildQueryString();
            if (queryString is not null) __request.Url += (global::StringTable.juv(25440) + queryString);

            return await this.prerenderStateService.GetValue<global::Serenity.Services.ListResponse<ObroZa.Shared.Dtos.EvtaBexDto>>(__request.Url, __request.PostProductListAsync);
        }

        /// <summary>
        /// The emptyClass argument is stored on the request unchanged and is given no other use
        /// here.
        /// </summary>
        public async global::System.Threading.Tasks.Task<ObroZa.Shared.Dtos.CourseCompletion> getCourseComplete(object emptyClass)
        {
            var __request = new CourseCompletionRequest();
            __request.emptyClass = emptyClass;
            __request.ParentClient = this;
            __request.Url = global::StringTable.juv(25499);
            var queryString = this.BuildQueryString();
            if (queryString is not null) __request.Url += (global::StringTable.juv(25380) + queryString);

            return await this.prerenderStateService.GetValue<ObroZa.Shared.Dtos.CourseCompletion>(__request.Url, __request.PostCourseCompletionAsync);
        }

        internal sealed partial class ActivateCouponRequest
        {
            /// <summary>
            /// A single POST whose body is the DTO from activate; the returned task yields the
            /// deserialized coupon response.
            /// </summary>
            internal async System.Threading.Tasks.Task<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto> PostActivationRetrieveAsync()
            {
                using var __httpRequestMessage = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, this.Url);

                {
                    // TryAdd leaves any existing entry with the same key in place, so these values
                    // only fill keys that are not yet set.
                    __httpRequestMessage.Options.TryAdd(global::StringTable.juv(25201), typeof(ObroZa.Client.Core.Controllers.IActivationController));

                    __httpRequestMessage.Options.TryAdd(global::StringTable.juv(25511), global::StringTable.juv(25490));

                    // Maps two names to their parameter types, the DTO and a string, so code that
                    // reads the message's Options can tell what each argument was.
                    __httpRequestMessage.Options.TryAdd(global::StringTable.juv(25185), new global::System.Collections.Generic.Dictionary<string, global::System.Type>
                    {
                        { global::StringTable.juv(25174), typeof(ObroZa.Shared.Dtos.ActivationRetriveDto) },
                        { global::StringTable.juv(25160), typeof(string) }
                    });

                    __httpRequestMessage.Options.TryAdd(global::StringTable.juv(25166), typeof(ObroZa.Shared.Dtos.ActivationRetriveDto));

                    __httpRequestMessage.Options.TryAdd(global::StringTable.juv(25530), typeof(ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto));

                    // JsonContent.Create serializes the DTO with the type metadata that
                    // GetTypeInfo returns from the client's jsonOptions, and it also sets the JSON
                    // content type.
                    __httpRequestMessage.Content = global::System.Net.Http.Json.JsonContent.Create(this.activationRetrive, this.ParentClient.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ActivationRetriveDto>());
                }

                // With ResponseHeadersRead, SendAsync returns once the headers have arrived, and
                // the body is streamed afterwards. The using keeps the response open until the
                // read on the next line has finished.
                using var __httpResponseMessage = await this.ParentClient.httpClient.SendAsync(__httpRequestMessage, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                // The body is deserialized with the same jsonOptions instance that was used to
                // write the request.
                return await __httpResponseMessage.Content.ReadFromJsonAsync<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto>(this.ParentClient.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ActivateCouponCodeRetriveResponceDto>());
            }
        }
    }

    internal partial class ActivationDetailClient : IHttpClientServiceCollectionExtensions.ApiClientBase, ObroZa.Client.Core.Controllers.IActivationDetailController, ObroZa.Client.Core.Controllers.IAppController
    {
        private global::System.Net.Http.HttpClient httpClient;
        private global::System.Text.Json.JsonSerializerOptions jsonOptions;
        private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

        /// <summary>
        /// All three dependencies are stored as given, with no null checks.
        /// </summary>
        public ActivationDetailClient(System.Net.Http.HttpClient httpClient, global::System.Text.Json.JsonSerializerOptions jsonOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderState = prerenderState;
        }

        internal sealed partial class ActivationListRequest
        {
            /// <summary>
            /// The route for this request is kept on the instance, as in the request classes above.
            /// </summary>
            public string Url;
            public ObroZa.Shared.Dtos.ActivationListDto activationListDto;
            /// <summary>
            /// Points back to the owning ActivationDetailClient, whose HttpClient and serializer
            /// options a send would go through.
            /// </summary>
            public IHttpClientServiceCollectionExtensions.ActivationDetailClient client;
            public global::System.Threading.CancellationToken cancellationToken;
        }
    }
}
