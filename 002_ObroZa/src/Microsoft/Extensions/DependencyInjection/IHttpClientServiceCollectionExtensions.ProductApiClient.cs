/*
 * Fetches one product record by posting an entity wrapper to a fixed URL and deserializing the
 * reply. The client takes its HttpClient, serializer options and prerender state service through
 * the constructor and uses them for every call. The URL is the key passed to the prerender state
 * service. Its factory tags the request with options and serializes the body with the
 * source-generated type info from the options. It then reads the response as a ProductRetriveDto.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    /// <summary>
    /// This class contains all operations from ProductController.
    /// </summary>
    internal partial class ProductApiClient : IHttpClientServiceCollectionExtensions.ApiClientBase, ObroZa.Client.Core.Controllers.IProductController, ObroZa.Client.Core.Controllers.IAppController
    {
        private System.Net.Http.HttpClient httpClient;
        private System.Text.Json.JsonSerializerOptions jsonOptions;
        private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

        public ProductApiClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderState = prerenderState;
        }

        /// <inheritdoc cref="ProductController.Retrieve(EntityObjectDto{ProductRetriveDto}, CancellationToken)" />
        public async Task<ObroZa.Shared.Dtos.ProductRetriveDto> Retrieve(EntityObjectDto<ObroZa.Shared.Dtos.ProductRetriveDto> body, CancellationToken cancellationToken = default)
        {
            {
                // No query string is added, so the URL is the same for every call and the body
                // does not affect the key passed below.
                var __url = StringTable.juv(40228);

                var __response = await prerenderState.GetValue<ObroZa.Shared.Dtos.ProductRetriveDto>(__url, async () =>
                {
                    using var __httpRequest = new HttpRequestMessage(HttpMethod.Post, __url);
                    __httpRequest.Options.TryAdd(StringTable.juv(40240), typeof(IProductController));
                    // The options map the single body parameter to its wrapper type and record the
                    // controller interface and the result type alongside a string value.
                    __httpRequest.Options.TryAdd(StringTable.juv(40262), new Dictionary<string, Type>
                    {
                        [StringTable.juv(46051)] = typeof(ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.ProductRetriveDto>),
                    });
                    __httpRequest.Options.TryAdd(StringTable.juv(40245), StringTable.juv(29876));
                    __httpRequest.Options.TryAdd(StringTable.juv(46337), typeof(ObroZa.Shared.Dtos.ProductRetriveDto));

                    // The body is serialized through type info taken from the injected options, so
                    // that type must be registered there for the call to work.
                    __httpRequest.Content = JsonContent.Create(body, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.ProductRetriveDto>>());
                    using var __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                    // A reply that deserializes to null, such as a JSON null body, raises
                    // InvalidOperationException instead of returning null to callers expecting a
                    // product.
                    return await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ProductRetriveDto>(), cancellationToken)
                        ?? throw new global::System.InvalidOperationException();
                });

                return __response;
            }
        }
    }
}
