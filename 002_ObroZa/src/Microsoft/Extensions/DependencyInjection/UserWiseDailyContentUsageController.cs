/*
 * Posts a UserWiseDailyContentUsageRequestDto as JSON to the internal app
 * UserWiseDailyContentUsage List endpoint and returns the deserialized
 * UserWiseDailyContentUsageResponseDto. The URL gains an access_token query parameter when the
 * base class's BuildQueryString returns a non-null value. The whole exchange runs in a delegate
 * handed to prerenderStateService.GetValue with that URL, so the method returns whatever GetValue
 * produces. Unlike the optional service in the other clients, prerenderStateService here is a
 * required constructor parameter.
 */
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.Content;
using System.Net.Http.Json;
using System.Text.Json;

namespace Microsoft.Extensions.DependencyInjection
{
    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class UserWiseDailyContentUsageController(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService) : ApiClientBase, ObroZa.Client.Core.Controllers.Identity.IUserWiseDailyContentUsageController, ObroZa.Client.Core.Controllers.IAppController
        {
            public async Task<UserWiseDailyContentUsageResponseDto> List(UserWiseDailyContentUsageRequestDto userWiseDailyContentUsageRequest)
            {
#pragma warning disable CA1863 // Use 'CompositeFormat'
                var __url = $"/api/internal/app/UserWiseDailyContentUsage/List";
#pragma warning restore CA1863 // Use 'CompositeFormat'
                var __activeAccessToken = BuildQueryString();
                // The token is appended unescaped, and the completed URL string is both the
                // request target and the first argument to GetValue.
                if (__activeAccessToken is not null) __url += $"?access_token={__activeAccessToken}";

                return await prerenderStateService.GetValue(__url, async () =>
                {
                    using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                    __httpRequestMessage.Options.TryAdd("ControllerLog", "API [UserWiseDailyContentUsage] List");
                    __httpRequestMessage.Options.TryAdd("HttpClientMember", typeof(ObroZa.Client.Core.Controllers.Identity.IUserWiseDailyContentUsageController));
                    __httpRequestMessage.Options.TryAdd("TResponse", typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto));
                    __httpRequestMessage.Options.TryAdd("TRequest", typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto));
                    // MethodParameters maps the parameter name to its declared type, letting
                    // handlers that inspect Options see the call's signature alongside TRequest
                    // and TResponse.
                    __httpRequestMessage.Options.TryAdd("MethodParameters", new Dictionary<string, Type?>
                    {
                        { "userWiseDailyContentUsageRequest", typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto) },
                    });

                    __httpRequestMessage.Content = JsonContent.Create(userWiseDailyContentUsageRequest, jsonTypeInfo: jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto>());
                    using HttpResponseMessage __httpResponseMessage = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                    // The body is read here, after SendAsync returned on headers alone and before
                    // the using declaration disposes the response; a JSON null body yields null.
                    var __response = await __httpResponseMessage.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto>());
                    return __response;
                });
            }
        }
    }
}
