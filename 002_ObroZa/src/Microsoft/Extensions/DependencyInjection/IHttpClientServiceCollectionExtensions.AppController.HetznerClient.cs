/*
 * Typed HTTP clients that turn calls on the account and user controller interfaces into JSON
 * requests against fixed api/V1/Identity routes. Each method follows one sequence: take its route,
 * append whatever BuildQueryString returns, build an HttpRequestMessage, tag it with controller,
 * DTO, module and argument-type entries in its Options, serialize any body with the shared
 * JsonSerializerOptions, send it, then either deserialize the JSON reply or just return.
 * UserApiClient keeps its HttpClient, serializer options and prerender state service in fields set
 * once by its constructor and used by every call.
 */
#pragma warning disable
#nullable enable

using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Json;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class AccountsApiClient : ApiClientBase, IAccountsController, IAppController
        {
            /// <inheritdoc/>
            [DebuggerStepThrough]
            public async /**/Task  ResetPasswordViaResetCode (ObroZa.Shared.Dtos.Identity.ResetPasswordDto resetPasswordDto) 
            {
                string __url = $"api/V1/Identity/Accounts/ResetPassword";
                // BuildQueryString comes from ApiClientBase; a null result leaves the route bare,
                // otherwise the two are joined with '?', so a result of "a=1" gives
                // "api/V1/Identity/Accounts/ResetPassword?a=1".
                string? __queryString = BuildQueryString();
                if (__queryString != null)
                    __url = $"{__url}?{__queryString}";

                using HttpRequestMessage __httpRequest = new(HttpMethod.Post, __url);
                
                // The request was just created, so its Options are empty and each TryAdd succeeds;
                // these entries are not sent to the server but travel with the request through the
                // handlers of the HttpClient pipeline.
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ControllerType, typeof(IAccountsController));
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.DtoType, typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto));
                // The DTO is written as JSON using the type info that jsonOptions supplies for
                // ResetPasswordDto, so naming and converters follow those shared options.
                __httpRequest.Content = JsonContent.Create(resetPasswordDto, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Identity.ResetPasswordDto>());
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ModuleType, "Identity");
// Keys are the method's parameter names, letting a handler map each argument name to its declared
// type.
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ArgumentsTypes, new Dictionary<string, Type>() { { "resetPasswordDto", typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto) } });

                using HttpResponseMessage __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead);
                // ExceptionDelegatingHandler hands failures on, so a refused code is thrown here.
                __httpResponse.EnsureSuccessStatusCode();

                return;
            }
        }
        internal partial class UserApiClient : ApiClientBase, IUserController, IAppController
        {
            private HttpClient httpClient;
            private JsonSerializerOptions jsonOptions;
            private IPrerenderStateService prerenderStateService;

            /// <summary>
            /// The three dependencies are stored once here; the constructor itself sends nothing.
            /// </summary>
            public UserApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                this.jsonOptions = jsonOptions;
                this.prerenderStateService = prerenderStateService;
            }

            /// <inheritdoc/>
            [DebuggerStepThrough]
            public async Task<ObroZa.Shared.Dtos.Identity.UserDto?> GetCurrentUser (CancellationToken cancellationToken = default) 
            {
                string __url = $"api/V1/Identity/User/GetCurrentUser";
                string? __queryString = BuildQueryString();
                if (__queryString != null)
                    __url = $"{__url}?{__queryString}";

                using HttpRequestMessage __httpRequest = new(HttpMethod.Get, __url);
                
                // Here DtoType names the response type UserDto, whereas in Update it names the
                // request body type and a separate ReturnType entry carries UserDto.
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ControllerType, typeof(IUserController));
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.DtoType, typeof(ObroZa.Shared.Dtos.Identity.UserDto));
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ModuleType, "Identity");
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ArgumentsTypes, new Dictionary<string, Type>() { { "cancellationToken", typeof(CancellationToken) } });

                using HttpResponseMessage __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                // ResponseHeadersRead lets SendAsync return once headers arrive, so the body is
                // still streaming and must be read here, before the using declaration disposes the
                // response when the method ends. A JSON null body yields a null result.
                return await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Identity.UserDto?>(), cancellationToken);
            }


            /// <inheritdoc/>
            [DebuggerStepThrough]
            public async Task<ObroZa.Shared.Dtos.Identity.UserDto?> Update (ObroZa.Shared.Dtos.Identity.EditUserDto body, CancellationToken cancellationToken = default) 
            {
                string __url = $"api/V1/Identity/User/Update";
                string? __queryString = BuildQueryString();
                if (__queryString != null)
                    __url = $"{__url}?{__queryString}";

                using HttpRequestMessage __httpRequest = new(HttpMethod.Put, __url);
                
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ControllerType, typeof(IUserController));
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.DtoType, typeof(ObroZa.Shared.Dtos.Identity.EditUserDto));
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ReturnType, typeof(ObroZa.Shared.Dtos.Identity.UserDto));
                // The PUT carries the EditUserDto as JSON, serialized through the type info from
                // jsonOptions.
                __httpRequest.Content = JsonContent.Create(body, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Identity.EditUserDto>());
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ModuleType, "Identity");
// cancellationToken is listed beside body although it never goes into the request; it is passed to
// SendAsync and to the body read instead.
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ArgumentsTypes, new Dictionary<string, Type>() { { "body", typeof(ObroZa.Shared.Dtos.Identity.EditUserDto) }, { "cancellationToken", typeof(CancellationToken) } });

                using HttpResponseMessage __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                // The same token is passed to the read, so cancelling can stop either the send or
                // the deserialization.
                return await __httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Identity.UserDto?>(), cancellationToken);
            }


            /// <inheritdoc/>
            [DebuggerStepThrough]
            public async /**/Task  Delete (CancellationToken cancellationToken = default) 
            {
                string __url = $"api/V1/Identity/User/Delete";
                string? __queryString = BuildQueryString();
                if (__queryString != null)
                    __url = $"{__url}?{__queryString}";

                using HttpRequestMessage __httpRequest = new(HttpMethod.Delete, __url);
                
                __httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ControllerType, typeof(IUserController));
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ModuleType, "Identity");
__httpRequest.Options.TryAdd(ObroZa.Client.Core.ApiClient.RequestKeys.ArgumentsTypes, new Dictionary<string, Type>() { { "cancellationToken", typeof(CancellationToken) } });

                using HttpResponseMessage __httpResponse = await httpClient.SendAsync(__httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                // Only headers were awaited; no body is read, and the response is disposed as the
                // method returns.
                return;
            }
        }

    }
}
