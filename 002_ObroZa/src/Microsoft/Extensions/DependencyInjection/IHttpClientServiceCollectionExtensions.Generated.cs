/*
 * Gives AccountApiClient its account and server-time calls. Each public method fills a fresh
 * context object with its arguments, a reference back to the client and a relative URL. When
 * BuildQueryString returns text that is not null, the method appends it after a question mark. It
 * then hands the URL and one of the context's methods to prerenderStateService.GetValue and
 * returns whatever that yields. The nested RegisterSerialkeyAltContext shows how a context method
 * makes a call: it posts a JSON body through the client's httpClient and deserializes the reply
 * with the client's JSON options.
 */
#pragma warning disable

using Serenity.Services;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class AccountApiClient
        {
            /// <summary>
            /// Sign-in call. The body and token are stored on the context rather than passed to
            /// GetValue, so the delegate handed over at the end carries them with it.
            /// </summary>
            public async Task<ObroZa.Shared.Dtos.Identity.SignInResponseDto> SignInAsync(ObroZa.Shared.Dtos.Identity.SignInRequestDto body,System.Threading.CancellationToken cancellationToken)
            {
                var __context = new SignInContext();
                __context.body = body;
                __context.Client = this;
                __context.cancellationToken = cancellationToken;
                __context.__url = "api/Account/SignIn";

                // Only a non-null query string is appended. For example, a URL of
                // api/Account/SignIn and a query string of a=1 give api/Account/SignIn?a=1, while
                // a null result leaves the URL unchanged.
                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __context.__url = string.Concat(__context.__url, "?", __queryString);
                }

                // The context method is passed as a delegate and not invoked here, so whether and
                // when it sends anything is decided by GetValue.
                return await prerenderStateService.GetValue<ObroZa.Shared.Dtos.Identity.SignInResponseDto>(__context.__url, __context.SignInAsync);
            }
        }
        internal partial class AccountApiClient
        {
            /// <summary>
            /// Targets api/Account/List and expects a RetrieveResponse wrapping a UserDto; the
            /// ServiceRequest body travels on the context.
            /// </summary>
            public async Task<Serenity.Services.RetrieveResponse<ObroZa.Shared.Dtos.Identity.UserDto>> GetUserAsync(Serenity.Services.ServiceRequest body,System.Threading.CancellationToken cancellationToken)
            {
                var __context = new GetUserRequest();
                __context.body = body;
                __context.Client = this;
                __context.cancellationToken = cancellationToken;
                __context.__url = "api/Account/List";

                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __context.__url = string.Concat(__context.__url, "?", __queryString);
                }

                return await prerenderStateService.GetValue<Serenity.Services.RetrieveResponse<ObroZa.Shared.Dtos.Identity.UserDto>>(__context.__url, __context.GetUserAsync);
            }
        }
        internal partial class AccountApiClient
        {
            /// <summary>
            /// Takes no cancellation token, so the context gets none. This context type keeps its
            /// address in Url rather than __url.
            /// </summary>
            public async Task<Serenity.Services.SaveResponse> SaveDeviceInstallationAsync(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto deviceInstallation)
            {
                var __context = new RegisterDeviceInstallationContext();
                __context.deviceInstallation = deviceInstallation;
                __context.Client = this;
                __context.Url = "api/Account/Push/RegisterDevice";

                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __context.Url = string.Concat(__context.Url, "?", __queryString);
                }

                return await prerenderStateService.GetValue<Serenity.Services.SaveResponse>(__context.Url, __context.RegisterDeviceInstallationAsync);
            }
        }
        internal partial class AccountApiClient
        {
            public async Task<int> GetUserCountAsync(string deviceInstallationId)
            {
                var __context = new DeviceInstallationIdContext();
                __context.deviceInstallationId = deviceInstallationId;
                __context.Client = this;
                // The id is escaped as a single path segment, so an id of ab/c becomes ab%2Fc and
                // cannot add path levels. A null id makes Uri.EscapeDataString throw before any
                // request is built.
                __context.Url = $"api/Account/Push/GetUserCount/{Uri.EscapeDataString(deviceInstallationId)}";

                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __context.Url = string.Concat(__context.Url, "?", __queryString);
                }

                return await prerenderStateService.GetValue<int>(__context.Url, __context.GetUserCountAsync);
            }
        }
        internal partial class AccountApiClient
        {
            internal sealed partial class RegisterSerialkeyAltContext
            {
                public async Task<ObroZa.Shared.Dtos.SerialkeyRegisterDto> RegisterSerialkeyAsync()
                {
                    // The request message is disposed when this using block ends, which is after
                    // the response has been read.
                    using (global::System.Net.Http.HttpRequestMessage __request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, __url))
                    {
                        // TryAdd leaves any existing entry for the same key in place. These
                        // options record the controller interface, the parameter types and the
                        // return type for any code in the HttpClient pipeline that reads the
                        // request's options.
                        __request.Options.TryAdd("__ControllerAbstractType", typeof(ObroZa.Client.Core.Controllers.Identity.IAccountController));
                        __request.Options.TryAdd("__RequestOption", "RequestOptionValue");
                        __request.Options.TryAdd("__MethodInfo", new Dictionary<string, Type> { { nameof(serialkeyRegister), typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto) }, { "parameter", typeof(string) } });
                        __request.Options.TryAdd("__RequestOptionType", typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto));
                        __request.Options.TryAdd("__MethodReturnType", typeof(ObroZa.Shared.Dtos.SerialkeyRegisterDto));
                        // Serializes the serialkeyRegister field with type info from the client's
                        // JSON options. A null media type makes JsonContent use its default JSON
                        // media type.
                        __request.Content = JsonContent.Create(serialkeyRegister, Client.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(), mediaType: null);
                        // With ResponseHeadersRead, SendAsync returns once the headers arrive, and
                        // the body is streamed by the read below while the response is still open.
                        // Disposing the response afterwards releases it.
                        using (var __response = await Client.httpClient.SendAsync(__request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
                        {
                            // The read uses a default token, so deserializing the body cannot be
                            // cancelled from this method.
                            return await __response.Content.ReadFromJsonAsync<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(Client.jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(), default(System.Threading.CancellationToken));
                        }
                    }
                }
            }
        }
        internal partial class AccountApiClient
        {
            /// <summary>
            /// Lives on AccountApiClient but targets api/App/GetServerDateTime. The body is stored
            /// on the context as a plain object with no declared type.
            /// </summary>
            public async Task<ObroZa.Shared.Dtos.ServerDateTime> GetServerDateTimeAsync(object body,System.Threading.CancellationToken cancellationToken)
            {
                var __context = new GetServerTimeRequest();
                __context.body = body;
                __context.Client = this;
                __context.cancellationToken = cancellationToken;
                __context.__url = "api/App/GetServerDateTime";

                var __queryString = BuildQueryString();
                if (__queryString != null)
                {
                    __context.__url = string.Concat(__context.__url, "?", __queryString);
                }

                // As in the other methods, the final URL, including any query string, is passed
                // together with the context's delegate.
                return await prerenderStateService.GetValue<ObroZa.Shared.Dtos.ServerDateTime>(__context.__url, __context.GetServerDateTimeAsync);
            }
        }
    }
}
#pragma warning restore
