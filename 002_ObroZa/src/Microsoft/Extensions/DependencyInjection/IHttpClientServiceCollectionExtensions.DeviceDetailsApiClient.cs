/*
 * Implements the device-details and app controller interfaces as an HTTP client nested inside a
 * partial extensions class. Each method builds a relative URL under /api/devicedetails and appends
 * an otpId query value when BuildQueryString returns non-null. It then tags the request with
 * controller metadata in its options and sends it through the shared HttpClient. The client, JSON
 * options and prerender-state service are injected once through the constructor and shared by
 * every call. Only the Create overload taking a device sends a body and reads a JSON result, and
 * it routes that work through the prerender-state service; the other methods dispose the response
 * unread.
 */
namespace Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class DeviceDetailsApiClient : ApiClientBase, global::ObroZa.Client.Core.Controllers.IDeviceDetailsController, global::ObroZa.Client.Core.Controllers.IAppController
    {
        /// <summary>
        /// Sends every request; the relative URLs built here resolve only if this client has a
        /// BaseAddress.
        /// </summary>
        private global::System.Net.Http.HttpClient httpClient;
        /// <summary>
        /// Supplies the JsonTypeInfo used both to serialize request bodies and to deserialize
        /// responses, so both directions share the same settings.
        /// </summary>
        private global::System.Text.Json.JsonSerializerOptions jsonOptions;
        /// <summary>
        /// Receives the URL and a request delegate in Create(device, otpId); that method returns
        /// whatever this service yields.
        /// </summary>
        private global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService;

        public DeviceDetailsApiClient(global::System.Net.Http.HttpClient httpClient, global::System.Text.Json.JsonSerializerOptions jsonOptions, global::ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderStateService = prerenderStateService;
        }

        public async System.Threading.Tasks.Task List()
        {
            string url = "/api/devicedetails";
            // When BuildQueryString returns a value such as "abc", the URL becomes
            // /api/devicedetails?otpId=abc; on null it stays bare.
            var otpId = BuildQueryString();

            if (otpId != null)
            {
                url += $"?otpId={otpId}";
            }

            global::System.Net.Http.HttpRequestMessage request__ = new()
            {
                Method = global::System.Net.Http.HttpMethod.Get,
                RequestUri = new global::System.Uri(url, global::System.UriKind.Relative),
            };

            using (request__)
            {
                // TryAdd adds only keys not already present; these entries record the called
                // interface, its parameter names and types, and the method name, so a handler
                // reading request options can identify the call.
                request__.Options.TryAdd("BitAppController", typeof(global::ObroZa.Client.Core.Controllers.IDeviceDetailsController));
                request__.Options.TryAdd("BitAppControllerParameters", new Dictionary<string, Type>
                {
                    ["cancellationToken"] = typeof(CancellationToken),
                });
                request__.Options.TryAdd("BitAppControllerMethodName", "List");
                // ResponseHeadersRead lets SendAsync finish once headers arrive; the body is never
                // read and the response is disposed when the block ends.
                using var response__ = await this.httpClient.SendAsync(request__, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
            }
        }

        public async global::System.Threading.Tasks.Task<ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.WithinDevice>> Create(global::ObroZa.Shared.Dtos.Device1 device, string otpId)
        {
            var __url = "/api/devicedetails";
            var queryString = BuildQueryString();

            if (queryString != null)
            {
                __url += $"?otpId={queryString}";
            }

            // The URL, including any otpId, is handed to the prerender-state service together with
            // a delegate that performs the POST, and the awaited service result is returned.
            return await prerenderStateService.GetValue(__url, async () =>
            {
                using global::System.Net.Http.HttpRequestMessage request__ = new(global::System.Net.Http.HttpMethod.Post, __url)
                {
                    Content = global::System.Net.Http.Json.JsonContent.Create(device, this.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Device1>()),
                };

                request__.Options.TryAdd("BitAppController", typeof(global::ObroZa.Client.Core.Controllers.IDeviceDetailsController));
                request__.Options.TryAdd("BitAppControllerParameters", new Dictionary<string, Type>
                {
                    ["device"] = typeof(ObroZa.Shared.Dtos.Device1),
                    ["otpId"] = typeof(string),
                });
                request__.Options.TryAdd("BitAppControllerMethodName", "Create");
                // Body and return types are recorded only here, since this is the one call that
                // carries a JSON payload and expects one back.
                request__.Options.TryAdd("BitAppControllerBodyType", typeof(ObroZa.Shared.Dtos.Device1));
                request__.Options.TryAdd("BitAppControllerReturnType", typeof(ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.WithinDevice>));
                var response__ = await this.httpClient.SendAsync(request__, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);

                using (response__)
                {
                    // The content is read inside the using block; with ResponseHeadersRead the
                    // body is still streaming, so disposing the response first would leave it
                    // unreadable.
                    return await global::System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.WithinDevice>>(response__.Content, this.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.EntityObjectDto<ObroZa.Shared.Dtos.WithinDevice>>());
                }
            });
        }

        public async System.Threading.Tasks.Task Create()
        {
            var url = "/api/devicedetails/addcurrentdevice";
            var otpId = BuildQueryString();

            if (otpId != null)
            {
                url += $"?otpId={otpId}";
            }

            // POST with no content to the addcurrentdevice path; the parameter map is registered
            // empty because the method takes no arguments.
            using var request__ = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, url);

            request__.Options.TryAdd("BitAppController", typeof(global::ObroZa.Client.Core.Controllers.IDeviceDetailsController));
            request__.Options.TryAdd("BitAppControllerParameters", new Dictionary<string, Type>
            {
            });
            request__.Options.TryAdd("BitAppControllerMethodName", "Create");
            using var response__ = await this.httpClient.SendAsync(request__, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
        }

        public async System.Threading.Tasks.Task Update()
        {
            string url = "/api/devicedetails";
            var otpId = BuildQueryString();

            if (otpId != null)
            {
                url += $"?otpId={otpId}";
            }

            // PUT with no body, built from a relative Uri object in the same way as List.
            global::System.Net.Http.HttpRequestMessage request__ = new()
            {
                Method = global::System.Net.Http.HttpMethod.Put,
                RequestUri = new global::System.Uri(url, global::System.UriKind.Relative),
            };

            using (request__)
            {
                request__.Options.TryAdd("BitAppController", typeof(global::ObroZa.Client.Core.Controllers.IDeviceDetailsController));
                request__.Options.TryAdd("BitAppControllerParameters", new Dictionary<string, Type>
                {
                });
                request__.Options.TryAdd("BitAppControllerMethodName", "Update");
                // The call completes once headers arrive, and the response is disposed without its
                // status or body being examined.
                using var response__ = await this.httpClient.SendAsync(request__, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead);
            }
        }
    }
}
