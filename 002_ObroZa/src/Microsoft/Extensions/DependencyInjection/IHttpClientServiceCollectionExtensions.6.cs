#pragma warning disable 1591
#nullable enable
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 618

using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.Extensions.DependencyInjection
{
    using ObroZa.Shared.Dtos.Category;
    using ObroZa.Shared.Dtos.Issue;
    using ObroZa.Shared.Dtos.Issue.Admin;
    using ObroZa.Shared.Dtos.LoadMore;
    using ObroZa.Shared.Dtos.LocalStation;
    using ObroZa.Shared.Dtos.Serialkey;
    using ObroZa.Shared.Dtos.Subscription;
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
        internal partial class AccountApiClient : ApiClientBase, global::ObroZa.Client.Core.Controllers.Identity.IAccountController
        {
            #pragma warning disable 8765

            public virtual async Task<Serenity.Services.ServiceResponse> Register(global::ObroZa.Shared.Dtos.Identity.SignUpRequest body, global::System.Threading.CancellationToken cancellationToken)
            {
                var context = new SignUpContext();
                context.body = body;
                context.bti = this;
                context.cancellationToken = cancellationToken;
                // The URL is built before the call because it is also the key under which the
                // prerendered result is cached.
                context.__url = StringTable.juv(29418);
                // The query string is appended only when BuildQueryString returns non-null, so a
                // call without parameters keeps the bare URL.
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    context.__url = string.Concat(context.__url, StringTable.juv(29225), queryString);
                }
                // GetValue may return a value stored under this URL instead of calling the server,
                // so two calls with the same URL can share one result.
                return await prerenderStateService.GetValue<global::Serenity.Services.ServiceResponse>(context.__url, context.btj);
            }

            public virtual async Task<ObroZa.Shared.Dtos.SerialkeyDeregisterDto> DeregisterDevice(ObroZa.Shared.Dtos.SerialkeyDeregisterDto serialkeyDeregister)
            {
                var context = new DeregisterSerialkeyContext();
                context.serialkeyDeregister = serialkeyDeregister;
                context.Client = this;
                context.Url = StringTable.juv(31982);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    context.Url = string.Concat(context.Url, StringTable.juv(31792), queryString);
                }
                // The cache key is the URL alone, so two deregister calls with different bodies
                // but the same URL resolve to one cached value.
                return await prerenderStateService.GetValue<global::ObroZa.Shared.Dtos.SerialkeyDeregisterDto>(context.Url, context.DeregisterSerialkeyAsync);
            }

            public virtual async Task<ObroZa.Shared.Dtos.SerialkeyRegisterDto> RegisterDevice(ObroZa.Shared.Dtos.SerialkeyRegisterDto serialkeyRegister)
            {
                var context = new RegisterSerialkeyAltContext();
                context.serialkeyRegister = serialkeyRegister;
                context.Client = this;
                context.__url = StringTable.juv(31824);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    context.__url = string.Concat(context.__url, StringTable.juv(32187), queryString);
                }
                // As with deregistration, the request body is not part of the cache key.
                return await prerenderStateService.GetValue<global::ObroZa.Shared.Dtos.SerialkeyRegisterDto>(context.__url, context.RegisterSerialKeyAsync);
            }

            public virtual async Task<ObroZa.Shared.Dtos.UpdateProfileResponseDto> UpdateProfile(ObroZa.Shared.Dtos.UpdateProfileRequestDto updateProfileRequest)
            {
                var context = new UpdateProfileContext();
                context.updateProfileRequest = updateProfileRequest;
                context.Client = this;
                context.Url = StringTable.juv(31794);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    context.Url = string.Concat(context.Url, StringTable.juv(31760), queryString);
                }
                // A profile update goes through the same URL-keyed cache as the reads above.
                return await prerenderStateService.GetValue<global::ObroZa.Shared.Dtos.UpdateProfileResponseDto>(context.Url, context.UpdateProfileAsync);
            }

            public virtual async Task<ObroZa.Shared.Dtos.SerialkeyRegisterDto> CheckSerialKeyIsRegistered(ObroZa.Shared.Dtos.SerialkeyRegisterDto serialkeyRegister)
            {
                // Checking a key uses its own context type, separate from the one RegisterDevice
                // uses, though both take a SerialkeyRegisterDto.
                var context = new RegisterSerialkeyContext();
                context.serialkeyRegister = serialkeyRegister;
                context.Owner = this;
                context.Url = StringTable.juv(32096);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    context.Url = string.Concat(context.Url, StringTable.juv(29367), queryString);
                }
                return await prerenderStateService.GetValue<global::ObroZa.Shared.Dtos.SerialkeyRegisterDto>(context.Url, context.PostRegisterSerialKey);
            }
            #pragma warning restore 8765
        }

        internal partial class AccountsApiClient : ApiClientBase, global::ObroZa.Client.Core.Controllers.Identity.IAccountsController
        {
            private System.Net.Http.HttpClient httpClient;
            private System.Text.Json.JsonSerializerOptions jsonOptions;

            /// <summary>
            /// The prerender service is accepted but not stored, so this client always sends its
            /// requests directly.
            /// </summary>
            public AccountsApiClient(System.Net.Http.HttpClient httpClient, System.Text.Json.JsonSerializerOptions jsonSerializerOptions,ObroZa.Client.Core.Services.Contracts.IPrerenderStateService prerenderStateService)
            {
                this.httpClient = httpClient;
                jsonOptions = jsonSerializerOptions;
            }
        
            #pragma warning disable 8765
            /// <summary>
            /// Unlike the AccountApiClient methods, this bypasses the prerender cache and posts
            /// every time.
            /// </summary>
            public async Task ForgotPassword2(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto forgotPasswordDto)
            {
                var url = StringTable.juv(32132);
                var queryString = BuildQueryString();
                if (queryString != null)
                {
                    url = string.Concat(url, StringTable.juv(32231), queryString);
                }
                using var request = new HttpRequestMessage(HttpMethod.Post, url);
                // These options carry the controller type, action and parameter types with the
                // request so handlers further down the HttpClient pipeline can read them.
                request.Options.TryAdd(StringTable.juv(32216), typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountsController));
                request.Options.TryAdd(StringTable.juv(32053), StringTable.juv(32032));
                request.Options.TryAdd(StringTable.juv(32000), new Dictionary<string, Type> { { StringTable.juv(32094), typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto) } });
                request.Options.TryAdd(StringTable.juv(29369), typeof(global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto));
                // Serialises with the type info from the shared options, so the naming rules match
                // the rest of the client.
                request.Content = JsonContent.Create(forgotPasswordDto, jsonOptions.GetTypeInfo<global::ObroZa.Shared.Dtos.Identity.ForgotPasswordDto>(), null);
                // ResponseHeadersRead returns once the headers arrive; the body is never read and
                // the response is disposed on exit.
                using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            }
            #pragma warning restore 8765
        }    
    }
}
