/*
 * Sends a Serenity SaveRequest wrapping a UserInactiveLogRequestDto as a JSON POST to the internal
 * app UserInactiveLog endpoint and returns the deserialized UserInactiveLogResponseDto. Create
 * builds the URL and adds an access_token query parameter when the base class's BuildQueryString
 * yields one. It then runs the HTTP exchange inside a delegate given to
 * prerenderStateService.GetValue along with that URL, so the method returns whatever GetValue
 * produces. Inside the delegate, typed metadata is attached to the request Options before the body
 * is serialized with source-generated type info from the injected JsonSerializerOptions.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class UserInactiveLogClient(HttpClient httpClient, JsonSerializerOptions jsonSerializerOptions, IPrerenderStateService prerenderStateService = default) : ApiClientBase, ObroZa.Client.Core.Controllers.IUserInactiveLogController, ObroZa.Client.Core.Controllers.IAppController
        {
            public async Task<UserInactiveLogResponseDto> Create(Serenity.Services.SaveRequest<UserInactiveLogRequestDto> request)
            {
#pragma warning disable CA1863 // Use 'CompositeFormat'
                var __url = $"/api/internal/app/UserInactiveLog";
#pragma warning restore CA1863 // Use 'CompositeFormat'
                var __activeAccessToken = BuildQueryString();
                // A null token leaves the URL bare; a token such as abc gives
                // /api/internal/app/UserInactiveLog?access_token=abc, and since that full string
                // is also what GetValue receives, differing tokens pass differing strings to it.
                if (__activeAccessToken is not null) __url += $"?access_token={__activeAccessToken}";

                return await prerenderStateService.GetValue(__url, async () =>
                {
                    using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                    // TryAdd only adds a key that is absent, so on this fresh message each key
                    // goes in once; these entries travel with the request to any handlers in the
                    // HttpClient pipeline that read them.
                    __httpRequestMessage.Options.TryAdd("ControllerLog", "API [UserInactiveLog] Create");
                    __httpRequestMessage.Options.TryAdd("HttpClientMember", typeof(ObroZa.Client.Core.Controllers.IUserInactiveLogController));
                    __httpRequestMessage.Options.TryAdd("TResponse", typeof(ObroZa.Shared.Dtos.UserInactiveLogResponseDto));
                    __httpRequestMessage.Options.TryAdd("TRequest", typeof(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>));
                    __httpRequestMessage.Options.TryAdd("MethodParameters", new Dictionary<string, Type?>
                    {
                        { "request", typeof(Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>) },
                    });

                    __httpRequestMessage.Content = JsonContent.Create(request, jsonSerializerOptions.GetTypeInfo<Serenity.Services.SaveRequest<ObroZa.Shared.Dtos.UserInactiveLogRequestDto>>());
                    using HttpResponseMessage __httpResponseMessage = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                    // ResponseHeadersRead lets SendAsync return once headers arrive, so the body
                    // is read here, before the using declaration disposes the response at the end
                    // of the delegate.
                    var __response = await __httpResponseMessage.Content.ReadFromJsonAsync(jsonSerializerOptions.GetTypeInfo<ObroZa.Shared.Dtos.UserInactiveLogResponseDto>());
                    return __response;
                });
            }
        }
    }
}
