/*
 * Sends a file path to the server and returns the reply body as text. The path goes as a JSON body
 * in a POST to a fixed URL, which can be extended by the shared query string. The same URL is the
 * key passed to the prerender state service, whose factory builds the tagged request, sends it
 * with the shared HttpClient and reads the response.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using Downloader;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    /// <summary>
    /// This class contains all operations from FileController.
    /// </summary>
    internal partial class FileApiClient : IHttpClientServiceCollectionExtensions.ApiClientBase, ObroZa.Client.Core.Controllers.IFileController, ObroZa.Client.Core.Controllers.IAppController
    {

        /// <inheritdoc cref="FileController.InfoPath(String)" />
        public virtual async Task<string?> InfoPath(string filePath, CancellationToken cancellationToken = default)
        {
            {
                var __url = StringTable.juv(30302);
                // Any non-null shared query string is joined after the base URL, and the result is
                // both the request target and the prerender key.
                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __url += StringTable.juv(30285) + __queryString;
                }

                var __response = await prerenderState.GetValue<string?>(__url, async () =>
                {
                    // The options record the controller interface, a string value, the parameter
                    // types and two string-typed entries, all attached to the request rather than
                    // sent as headers or body.
                    using var __httpRequest = new HttpRequestMessage(HttpMethod.Post, __url);
                    __httpRequest.Options.TryAdd(StringTable.juv(30532), typeof(IFileController));
                    __httpRequest.Options.TryAdd(StringTable.juv(29727), StringTable.juv(29706));
                    __httpRequest.Options.TryAdd(StringTable.juv(29909), new Dictionary<string, Type>
                    {
                        [StringTable.juv(29898)] = typeof(string),
                        [StringTable.juv(29721)] = typeof(string),
                    });
                    __httpRequest.Options.TryAdd(StringTable.juv(29760), typeof(string));
                    __httpRequest.Options.TryAdd(StringTable.juv(30195), typeof(string));

                    // The path is serialized as a JSON string, so a value like a/b.txt is sent
                    // quoted in the body.
                    __httpRequest.Content = JsonContent.Create(filePath, jsonOptions.GetTypeInfo<string>());
                    using var __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead);

                    // The body is returned as raw text without JSON decoding, so a JSON-encoded
                    // string reply keeps its quotes.
                    return await __httpResponse.Content.ReadAsStringAsync();
                });

                return __response;
            }
        }
    }
}
