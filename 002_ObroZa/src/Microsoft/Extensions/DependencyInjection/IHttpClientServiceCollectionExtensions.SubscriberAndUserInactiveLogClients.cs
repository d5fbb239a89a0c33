/*
 * Defines two HTTP API clients: SubscriberApiClient's AddTheoryExam2 and UserInactiveLogClient's
 * Create. Each method builds a relative API path and defines a local loader that POSTs its
 * argument as JSON and reads a JSON reply. It then appends any query string and passes the URL and
 * the loader to the prerender state service, returning whatever that service yields. Both rely on
 * the same three collaborators: an HttpClient, JSON serializer options and that state service,
 * which UserInactiveLogClient receives through its constructor.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class SubscriberApiClient : ApiClientBase, ObroZa.Client.Core.Controllers.ISubscriberController, ObroZa.Client.Core.Controllers.IAppController
    {
        /// <summary>
        /// Sends a request to the AddTheoryExam2 end-point
        /// </summary>
        /// <param name="gotoexamRequest">The AddTheoryExam2's gotoexamRequest request object</param>
        /// <param name="cancellationToken">The task cancellation token.</param>
        /// <returns>The AddTheoryExam2's returned result object</returns>
        public async Task<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto> AddTheoryExam2(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto gotoexamRequest, CancellationToken cancellationToken = default)
        {
            var __url = $"/api/DrateTo/AddTheoryExam2";

            // The local function captures the variable __url, not its current value, so when it
            // runs it posts to the URL including any query string appended below.
            async Task<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto> LoadExamAttemptAsync()
            {
                using (var httpReq = new HttpRequestMessage(HttpMethod.Post, __url))
                {
                    // These entries go into the request's option bag, which message handlers in
                    // the HttpClient pipeline can read; they are not sent as HTTP headers. Each
                    // request is new, so TryAdd adds every key.
                    httpReq.Options.TryAdd("Microsoft.AspNetCore.Components.Endpoints.DataAnnotationsValidatorBase.AccessibleProperties",
                    new Dictionary<string, Type>
                    {
                        { "gotoexamRequest", typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto) },
                        { "cancellationToken", typeof(CancellationToken) }
                    });
                    httpReq.Options.TryAdd("OriginalMethodType", typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto));
                    httpReq.Options.TryAdd("User-Agent", "Blazor;Bit.BlazorUI.Extras.SourceGenerators - 8.11.0.0");
                    httpReq.Options.TryAdd("__ClassInterfaceType", typeof(ObroZa.Client.Core.Controllers.ISubscriberController));
                    httpReq.Options.TryAdd("__ReturnType", typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto));
                    // The body is serialized with metadata from jsonOptions for the declared DTO
                    // type, not the argument's runtime type.
                    httpReq.Content = JsonContent.Create(gotoexamRequest, jsonTypeInfo: jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto>());
                    // ResponseHeadersRead lets SendAsync complete as soon as headers arrive; the
                    // body is then streamed by ReadFromJsonAsync, which must finish inside this
                    // using block before the response is disposed.
                    using (var httpRes = await httpClient.SendAsync(httpReq, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                    {
                        return await httpRes.Content.ReadFromJsonAsync(jsonTypeInfo: jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>(), cancellationToken);
                    }
                }
            }

            // A null result leaves the bare path; otherwise the text is appended with no separator
            // added, so it has to carry its own leading question mark to form a valid URL.
            var queryString = BuildQueryString();

            if (queryString is not null)
            {
                __url += queryString;
            }

            // The full URL, query string included, goes to the state service together with the
            // loader, and the method returns the service's result rather than calling the loader
            // itself.
            return await prerenderStateService.GetValue(__url, LoadExamAttemptAsync);
        }
    }

    internal partial class UserInactiveLogClient : ApiClientBase, ObroZa.Client.Core.Controllers.IUserInactiveLogController, ObroZa.Client.Core.Controllers.IAppController
    {
        /// <summary>
        /// Set once by the constructor and shared by every Create call; the options supply the type
        /// metadata for both request and response.
        /// </summary>
        private System.Net.Http.HttpClient httpClient;
        private System.Text.Json.JsonSerializerOptions jsonOptions;
        private ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService;

        public UserInactiveLogClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions clientFactoryJsonSerializerOptions, ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
        {
            this.httpClient = httpClient;
            jsonOptions = clientFactoryJsonSerializerOptions;
            this.prerenderStateService = prerenderStateService;
        }

        /// <summary>
        /// Sends a request to the Create end-point
        /// </summary>
        /// <param name="request">The Create's request request object</param>
        /// <returns>The Create's returned result object</returns>
        public async Task<ObroZa.Shared.Dtos.UserInactiveLogResponseDto> Create(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto> request)
        {
            var __url = $"/api/UserInactive/Create";

            // Captures __url the same way as the loader above, so the appended query string is
            // part of the posted URL.
            async Task<ObroZa.Shared.Dtos.UserInactiveLogResponseDto> CreateAsync()
            {
                using (var httpReq = new HttpRequestMessage(HttpMethod.Post, __url))
                {
                    httpReq.Options.TryAdd("Microsoft.AspNetCore.Components.Endpoints.DataAnnotationsValidatorBase.AccessibleProperties",
                    new Dictionary<string, Type>
                    {
                        { "request", typeof(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>) }
                    });
                    httpReq.Options.TryAdd("OriginalMethodType", typeof(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>));
                    httpReq.Options.TryAdd("User-Agent", "Blazor;Bit.BlazorUI.Extras.SourceGenerators - 8.11.0.0");
                    httpReq.Options.TryAdd("__ClassInterfaceType", typeof(ObroZa.Client.Core.Controllers.IUserInactiveLogController));
                    httpReq.Options.TryAdd("__ReturnType", typeof(ObroZa.Shared.Dtos.UserInactiveLogResponseDto));
                    httpReq.Content = JsonContent.Create(request, jsonTypeInfo: jsonOptions.GetTypeInfo<Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>>());
                    // No cancellation token is passed here, so the send and the body read end only
                    // on completion, failure or the HttpClient's own timeout.
                    using (var httpRes = await httpClient.SendAsync(httpReq, HttpCompletionOption.ResponseHeadersRead))
                    {
                        return await httpRes.Content.ReadFromJsonAsync(jsonTypeInfo: jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.UserInactiveLogResponseDto>());
                    }
                }
            }

            var queryString = BuildQueryString();

            if (queryString is not null)
            {
                __url += queryString;
            }

            // Same pattern as AddTheoryExam2: the URL with its query string goes to the state
            // service with the loader, and the service's result is returned.
            return await prerenderStateService.GetValue(__url, CreateAsync);
        }
    }
}
