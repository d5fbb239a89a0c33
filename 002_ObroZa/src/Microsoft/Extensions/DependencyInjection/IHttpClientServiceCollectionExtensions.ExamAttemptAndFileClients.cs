namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {

        /// <summary>
        /// This class contains methods to access remote HTTP APIs.
        /// To use these methods just inject this class into the client components, which need access to the remote API.
        /// </summary>
        internal partial class ExamAttemptClient : global::Microsoft.Extensions.DependencyInjection.IHttpClientServiceCollectionExtensions.ApiClientBase
        , global::ObroZa.Client.Core.Controllers.IExamAttemptController
        , global::ObroZa.Client.Core.Controllers.IAppController
        {

            /// <inheritdoc/>
            public async global::System.Threading.Tasks.Task<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse> HandleSyncXml(int ExamAttemptId)
            {
                // The path already carries "?ExamAttemptId=", so the token follows with "&". For
                // id 7 the URL is "api/ExamAttempt/HandleSyncXml?ExamAttemptId=7&access_token="
                // followed by the token.
                var __url = $"api/ExamAttempt/HandleSyncXml?ExamAttemptId={ExamAttemptId}";
                // A non-null result is appended as the access_token value exactly as returned,
                // without URL escaping.
                var __authToken = this.BuildQueryString();
                if (__authToken is not null)
                {
                    __url += $"&access_token={__authToken}";
                }

                // The full URL, token included, is the key given to GetValue, so different ids
                // give different keys.
                return await this.prerenderState.GetValue<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(__url, async () =>
                {
                    using var __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, __url);
                    using var __responseMessage = await this.httpClient.SendAsync(__request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
                    // With no options passed, this reads with the library's default web options,
                    // not the JsonSerializerOptions registered in DI.
                    return await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse>(__responseMessage.Content);
                });
            }

            /// <inheritdoc/>
            public async global::System.Threading.Tasks.Task<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>> GetEntityList(global::ObroZa.Shared.Dtos.ActivationListDto activationListDto)
            {
                var __url = $"api/ExamAttempt/GetEntityList";
                var __authToken = this.BuildQueryString();
                if (__authToken is not null)
                {
                    // There is no query yet, so the token starts it with "?".
                    __url += $"?access_token={__authToken}";
                }

                // Only the URL is the key. activationListDto is not part of it, so two calls with
                // different bodies pass the same key.
                return await this.prerenderState.GetValue<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>(__url, async () =>
                {
                    using var __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __url);
                    // JsonContent.Create also serializes with the default web options, not the
                    // registered ones.
                    __request.Content = global::System.Net.Http.Json.JsonContent.Create(activationListDto);
                    using var __responseMessage = await this.httpClient.SendAsync(__request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
                    return await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>(__responseMessage.Content);
                });
            }

            /// <inheritdoc/>
            public async global::System.Threading.Tasks.Task TriggerHello()
            {
                var __url = $"api/ExamAttempt/TriggerHello";
                var __authToken = this.BuildQueryString();
                if (__authToken is not null)
                {
                    __url += $"?access_token={__authToken}";
                }

                using var __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __url);
                // These options travel with the request to the pipeline's handlers. The
                // argument-type map is empty because the method takes no arguments.
                __request.Options.TryAdd("BitBlazorUIMethodInfo", typeof(global::ObroZa.Client.Core.Controllers.IExamAttemptController));
                __request.Options.TryAdd("BitBlazorUIAllowedArgTypes", new global::System.Collections.Generic.Dictionary<string, global::System.Type>
                {
                });
                // Nothing is read from the reply; the call completes once the headers arrive.
                using var __responseMessage = await this.httpClient.SendAsync(__request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
            }

            /// <inheritdoc/>
            public async global::System.Threading.Tasks.Task TriggerPing()
            {
                var __url = $"api/ExamAttempt/TriggerPing";
                var __authToken = this.BuildQueryString();
                if (__authToken is not null)
                {
                    __url += $"?access_token={__authToken}";
                }

                using var __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __url);
                __request.Options.TryAdd("BitBlazorUIMethodInfo", typeof(global::ObroZa.Client.Core.Controllers.IExamAttemptController));
                __request.Options.TryAdd("BitBlazorUIAllowedArgTypes", new global::System.Collections.Generic.Dictionary<string, global::System.Type>
                {
                });
                using var __responseMessage = await this.httpClient.SendAsync(__request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
            }
        }

        /// <summary>
        /// This class contains methods to access remote HTTP APIs.
        /// To use these methods just inject this class into the client components, which need access to the remote API.
        /// </summary>
        internal partial class FileApiClient : global::Microsoft.Extensions.DependencyInjection.IHttpClientServiceCollectionExtensions.ApiClientBase
        , global::ObroZa.Client.Core.Controllers.IFileController
        , global::ObroZa.Client.Core.Controllers.IAppController
        {


            private global::System.Net.Http.HttpClient httpClient;
            private global::System.Text.Json.JsonSerializerOptions jsonOptions;
            private global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderState;

            /// <summary>
            /// The parameter names differ from the other clients, but all three values are kept.
            /// </summary>
            public FileApiClient(global::System.Net.Http.HttpClient httpClient, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions, global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonSerializerOptions;
                this.prerenderState = prerenderStateService;
            }

            /// <inheritdoc/>
            public async global::System.Threading.Tasks.Task<string> S3Upload(string filePath, string key)
            {
                var __url = $"api/File/S3Upload";
                var __authToken = this.BuildQueryString();
                if (__authToken is not null)
                {
                    __url += $"?access_token={__authToken}";
                }

                // The key is the URL alone, so neither filePath nor key changes it.
                return await this.prerenderState.GetValue<string>(__url, async () =>
                {
                    using var __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __url);

                    __request.Options.TryAdd("BitBlazorUIMethodInfo", typeof(global::ObroZa.Client.Core.Controllers.IFileController));
                    __request.Options.TryAdd("BitBlazorUIAllowedArgTypes", new global::System.Collections.Generic.Dictionary<string, global::System.Type>
                    {
                    });
                    // The file is sent as multipart/form-data in one part named "file", under its
                    // own file name: "C:\docs\a.pdf" goes as "a.pdf". File.OpenRead throws if the
                    // path is missing or unreadable, and that happens only when GetValue runs the
                    // delegate.
                    __request.Content = new global::System.Net.Http.MultipartFormDataContent
                    {
                        { new global::System.Net.Http.StreamContent(global::System.IO.File.OpenRead(filePath)), "file", global::System.IO.Path.GetFileName(filePath) }
                    };
                    using var __responseMessage = await this.httpClient.SendAsync(__request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
                    // The reply is returned as raw text and is not parsed as JSON.
                    return await __responseMessage.Content.ReadAsStringAsync();
                });
            }
        }
    }
}
