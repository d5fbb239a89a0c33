/*
 * Implements IAccountsController's ForgotPassword2 as an HTTP call. It builds the URL, tags the
 * request with metadata options, sends the DTO as JSON and waits only for the response headers.
 * The constructor keeps the HttpClient and serializer options in fields for the send.
 */
#pragma warning disable 1591
#nullable enable
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 618

using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.Extensions.DependencyInjection
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.Http.Json;
    using System.Text.Json;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;

    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class AccountsApiClient : ApiClientBase, global::ObroZa.Client.Core.Controllers.Identity.IAccountsController
        {
            private System.Net.Http.HttpClient httpClient;
            private System.Text.Json.JsonSerializerOptions jsonOptions;

            public AccountsApiClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonSerializerOptions,ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                jsonOptions = jsonSerializerOptions;
            }
        
            #pragma warning disable 8765
            public async Task ForgotPassword2(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto forgotPasswordDto)
            {
                // The base URL comes from the string table. A query string from BuildQueryString
                // is appended after a separator only when it is non-null.
                var url = StringTable.juv(32132);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    url = string.Concat(url, StringTable.juv(32231), queryString);
                }
                using var request = new HttpRequestMessage(HttpMethod.Post, url);
                // These options attach the controller interface type, two string-table values, a
                // map from parameter name to type and the body type, for any handler that reads
                // request options.
                request.Options.TryAdd(StringTable.juv(32216), typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountsController));
                request.Options.TryAdd(StringTable.juv(32053), StringTable.juv(32032));
                request.Options.TryAdd(StringTable.juv(32000), new Dictionary<string, Type> { { StringTable.juv(32094), typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto) } });
                request.Options.TryAdd(StringTable.juv(29369), typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto));
                // The body is serialized with the JsonTypeInfo from the configured options, and
                // passing null keeps JsonContent's default application/json media type.
                request.Content = JsonContent.Create(forgotPasswordDto, jsonOptions.GetTypeInfo<global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto>(), null);
                // With ResponseHeadersRead the await finishes once headers arrive. The response is
                // disposed when the method returns, and its body is never read.
                using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            }
            #pragma warning restore 8765
        }    
    }
}
