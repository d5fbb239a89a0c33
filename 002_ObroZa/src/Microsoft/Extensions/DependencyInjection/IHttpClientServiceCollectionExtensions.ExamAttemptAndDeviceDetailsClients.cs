/*
 * Typed HTTP clients for the exam-attempt and device-details controller interfaces, where each
 * interface method becomes a POST to a fixed route such as "ExamAttempt/List" or
 * "DeviceDetails/PostApp". Every method builds its route, appends the result of BuildQueryString
 * when there is one, tags the request with options naming the interface type, the sub-action and,
 * for methods with an argument, that argument, and sends it through the shared HttpClient. Methods
 * that return data run the send inside a delegate handed to the prerender state service along with
 * the final URL, then deserialize the JSON reply with the injected serializer options. Methods
 * returning a bare Task send the request and dispose the response without reading its body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class ExamAttemptClient : ApiClientBase, IExamAttemptController, IAppController
    {
        /// <summary>
        /// Set once by the constructor and used by every request this class sends; the JSON options
        /// are used only where a reply is deserialized.
        /// </summary>
        private HttpClient httpClient;
        private global::System.Text.Json.JsonSerializerOptions jsonOptions;
        private IPrerenderStateService prerenderState;

        /// <summary>
        /// Stores the injected HttpClient, serializer options and prerender state service; nothing
        /// here checks them for null.
        /// </summary>
        public ExamAttemptClient(HttpClient client, global::System.Text.Json.JsonSerializerOptions serializerOptions, IPrerenderStateService prerenderStateService)
        {
            httpClient = client;
            jsonOptions = serializerOptions;
            prerenderState = prerenderStateService;
        }

        public async global::System.Threading.Tasks.Task<Serenity.Services.ListResponse<ExamAttemptsDto>> List(ActivationListDto activationListDto)
        {
            string __url = $"ExamAttempt/List";

            // A null query string leaves the route bare; otherwise, for example, "a=1" turns
            // "ExamAttempt/List" into "ExamAttempt/List?a=1".
            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            // The finished URL, query string included, is handed to the prerender state service
            // together with a delegate that performs the actual request, and whatever the service
            // returns becomes this method's result.
            var result = await prerenderState.GetValue(__url,
                async () =>
                {
                    using var request = new HttpRequestMessage(HttpMethod.Post, __url);

                    // The interface type and sub-action name go into request options rather than
                    // headers or the URL, so they travel with the HttpRequestMessage through the
                    // client's handler pipeline.
                    request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IExamAttemptController));
                    request.Options.TryAdd("bit.blazorui.request_key.sub_action", "List");
                    // The DTO is attached as a request option only; request.Content is never set
                    // in this method.
                    request.Options.TryAdd("bit.blazorui.request_key.action_body", activationListDto);
                    // An empty map is added on every call, so this key is always present even
                    // though no action here has masked keys.
                    request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

                    // ResponseHeadersRead lets SendAsync complete once headers arrive, leaving the
                    // body to be streamed by ReadFromJsonAsync before the using disposes the
                    // response.
                    using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                    return await response.Content.ReadFromJsonAsync<Serenity.Services.ListResponse<ExamAttemptsDto>>(jsonOptions);
                });

            return result;
        }

        public async global::System.Threading.Tasks.Task Retrieve()
        {
            string __url = $"ExamAttempt/Retrieve";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            // Unlike List, this request is not routed through the prerender state service, and no
            // body option is attached.
            using var request = new HttpRequestMessage(HttpMethod.Post, __url);

            request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IExamAttemptController));
            request.Options.TryAdd("bit.blazorui.request_key.sub_action", "Retrieve");
            request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

            // The response is disposed as soon as headers are read; its body is never read, and no
            // status is examined here.
            using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        }

        public async global::System.Threading.Tasks.Task Update()
        {
            string __url = $"ExamAttempt/Update";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            using var request = new HttpRequestMessage(HttpMethod.Post, __url);

            request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IExamAttemptController));
            request.Options.TryAdd("bit.blazorui.request_key.sub_action", "Update");
            request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

            // As with Retrieve, the call completes without returning anything read from the
            // response.
            using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        }

        public async global::System.Threading.Tasks.Task<ExamSyncResponse> ChangeStatus(int ExamAttemptId)
        {
            string __url = $"ExamAttempt/ChangeStatus";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            // The URL given to the prerender state service does not include ExamAttemptId, which
            // travels only as the action body option below.
            var result = await prerenderState.GetValue(__url,
                async () =>
                {
                    using var request = new HttpRequestMessage(HttpMethod.Post, __url);

                    request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IExamAttemptController));
                    request.Options.TryAdd("bit.blazorui.request_key.sub_action", "ChangeStatus");
                    // The int id is boxed into the options dictionary as the action body.
                    request.Options.TryAdd("bit.blazorui.request_key.action_body", ExamAttemptId);
                    request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

                    using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                    return await response.Content.ReadFromJsonAsync<ExamSyncResponse>(jsonOptions);
                });

            return result;
        }

        public async global::System.Threading.Tasks.Task<ExamSyncResponse> BulkUpdate()
        {
            string __url = $"ExamAttempt/BulkUpdate";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            // Takes no argument, so only the type, sub-action and mask options are attached before
            // sending.
            var result = await prerenderState.GetValue(__url,
                async () =>
                {
                    using var request = new HttpRequestMessage(HttpMethod.Post, __url);

                    request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IExamAttemptController));
                    request.Options.TryAdd("bit.blazorui.request_key.sub_action", "BulkUpdate");
                    request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

                    using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                    // Deserializes the reply into ExamSyncResponse using the same serializer
                    // options as ChangeStatus.
                    return await response.Content.ReadFromJsonAsync<ExamSyncResponse>(jsonOptions);
                });

            return result;
        }
    }

    internal partial class DeviceDetailsApiClient : ApiClientBase, IDeviceDetailsController, IAppController
    {
        /// <summary>
        /// Sends a POST to "DeviceDetails/PostApp" through the httpClient field, tagged with the
        /// device-details interface type, and discards the response unread.
        /// </summary>
        public async global::System.Threading.Tasks.Task PostApp()
        {
            string __url = $"DeviceDetails/PostApp";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            using var request = new HttpRequestMessage(HttpMethod.Post, __url);

            request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IDeviceDetailsController));
            request.Options.TryAdd("bit.blazorui.request_key.sub_action", "PostApp");
            request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

            using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        }

        /// <summary>
        /// Follows the same steps as PostApp with the route and sub-action changed to
        /// "PostIdentity".
        /// </summary>
        public async global::System.Threading.Tasks.Task PostIdentity()
        {
            string __url = $"DeviceDetails/PostIdentity";

            var queryString = BuildQueryString();
            if (queryString != null)
            {
                __url = __url + "?" + queryString;
            }

            using var request = new HttpRequestMessage(HttpMethod.Post, __url);

            request.Options.TryAdd("bit.blazorui.request_key.type", typeof(IDeviceDetailsController));
            request.Options.TryAdd("bit.blazorui.request_key.sub_action", "PostIdentity");
            request.Options.TryAdd("bit.blazorui.request_key.action_map_key_masks", new Dictionary<string, Type>());

            using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        }
    }
}
