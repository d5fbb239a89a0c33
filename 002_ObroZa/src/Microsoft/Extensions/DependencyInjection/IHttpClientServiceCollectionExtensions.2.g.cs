namespace Microsoft.Extensions.DependencyInjection
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Threading.Tasks;

    public static partial class IHttpClientServiceCollectionExtensions
    {
        internal partial class AccountApiClient : IHttpClientServiceCollectionExtensions.ApiClientBase, global::ObroZa.Client.Core.Controllers.Identity.IAccountController, global::ObroZa.Client.Core.Controllers.IAppController
        {
            public System.Threading.Tasks.Task<global::Serenity.Services.ServiceResponse> SignUp(global::ObroZa.Shared.Dtos.Identity.SignUpRequest body, global::System.Threading.CancellationToken cancellationToken)
            {
                var __url = $"Accounts/SignUp";

                return System.Threading.Tasks.Task.Run<global::Serenity.Services.ServiceResponse>(async () =>
                {
                    using var rq = new HttpRequestMessage(HttpMethod.Post, __url);

                    rq.Options.TryAdd("ODataService", typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountController));
                    rq.Options.TryAdd("ODataActionName", "SignUp");
                    rq.Options.TryAdd("ODataArgumentsPartsTypes", new System.Collections.Generic.Dictionary<string, System.Type>
                    {
                        ["body"] = typeof(global::ObroZa.Shared.Dtos.Identity.SignUpRequest),
                        ["cancellationToken"] = typeof(global::System.Threading.CancellationToken)
                    });
                    rq.Options.TryAdd("ODataBodyType", typeof(global::ObroZa.Shared.Dtos.Identity.SignUpRequest));
                    rq.Options.TryAdd("ODataReturnType", typeof(global::Serenity.Services.ServiceResponse));

                    rq.Content = System.Net.Http.Json.JsonContent.Create(body, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.Identity.SignUpRequest>(), null);

                    using var response = await httpClient.SendAsync(rq, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                    return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<Serenity.Services.ServiceResponse>(), cancellationToken);
                });
            }

            public System.Threading.Tasks.Task<global::ObroZa.Shared.Dtos.ServerDateTime> GetServerDateTime(global::System.Threading.CancellationToken cancellationToken)
            {
                var __url = $"Accounts/GetServerDateTime";

                return System.Threading.Tasks.Task.Run<global::ObroZa.Shared.Dtos.ServerDateTime>(async () =>
                {
                    using var rq = new HttpRequestMessage(HttpMethod.Post, __url);

                    rq.Options.TryAdd("ODataService", typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountController));
                    rq.Options.TryAdd("ODataActionName", "GetServerDateTime");
                    rq.Options.TryAdd("ODataArgumentsPartsTypes", new System.Collections.Generic.Dictionary<string, System.Type>
                    {
                        ["body"] = typeof(object),
                        ["cancellationToken"] = typeof(global::System.Threading.CancellationToken)
                    });
                    rq.Options.TryAdd("ODataBodyType", typeof(object));
                    rq.Options.TryAdd("ODataReturnType", typeof(global::ObroZa.Shared.Dtos.ServerDateTime));

                    rq.Content = System.Net.Http.Json.JsonContent.Create((object)null, jsonOptions.GetTypeInfo<object>(), null);

                    using var response = await httpClient.SendAsync(rq, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                    return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.ServerDateTime>(), cancellationToken);
                });
            }

            public System.Threading.Tasks.Task<global::ObroZa.Shared.Dtos.UpdateProfileResponseDto> UpdateProfile(global::ObroZa.Shared.Dtos.UpdateProfileRequestDto updateProfileRequest)
            {
                var __url = $"Accounts/UpdateProfile";

                return System.Threading.Tasks.Task.Run<global::ObroZa.Shared.Dtos.UpdateProfileResponseDto>(async () =>
                {
                    using var rq = new HttpRequestMessage(HttpMethod.Post, __url);

                    rq.Options.TryAdd("ODataService", typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountController));
                    rq.Options.TryAdd("ODataActionName", "UpdateProfile");
                    rq.Options.TryAdd("ODataArgumentsPartsTypes", new System.Collections.Generic.Dictionary<string, System.Type>
                    {
                        ["updateProfileRequest"] = typeof(global::ObroZa.Shared.Dtos.UpdateProfileRequestDto)
                    });
                    rq.Options.TryAdd("ODataBodyType", typeof(global::ObroZa.Shared.Dtos.UpdateProfileRequestDto));
                    rq.Options.TryAdd("ODataReturnType", typeof(global::ObroZa.Shared.Dtos.UpdateProfileResponseDto));

                    rq.Content = System.Net.Http.Json.JsonContent.Create(updateProfileRequest, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.UpdateProfileRequestDto>(), null);

                    using var response = await httpClient.SendAsync(rq, HttpCompletionOption.ResponseHeadersRead);

                    return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.UpdateProfileResponseDto>());
                });
            }

            public System.Threading.Tasks.Task<global::ObroZa.Shared.Dtos.SerialkeyRegisterDto> SerialKeyRegister(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto serialkeyRegister)
            {
                var __url = $"Accounts/SerialKeyRegister";

                return System.Threading.Tasks.Task.Run<global::ObroZa.Shared.Dtos.SerialkeyRegisterDto>(async () =>
                {
                    using var rq = new HttpRequestMessage(HttpMethod.Post, __url);

                    rq.Options.TryAdd("ODataService", typeof(global::ObroZa.Client.Core.Controllers.Identity.IAccountController));
                    rq.Options.TryAdd("ODataActionName", "SerialKeyRegister");
                    rq.Options.TryAdd("ODataArgumentsPartsTypes", new System.Collections.Generic.Dictionary<string, System.Type>
                    {
                        ["serialkeyRegister"] = typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto)
                    });
                    rq.Options.TryAdd("ODataBodyType", typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto));
                    rq.Options.TryAdd("ODataReturnType", typeof(global::ObroZa.Shared.Dtos.SerialkeyRegisterDto));

                    rq.Content = System.Net.Http.Json.JsonContent.Create(serialkeyRegister, jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>(), null);

                    using var response = await httpClient.SendAsync(rq, HttpCompletionOption.ResponseHeadersRead);

                    return await response.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<ObroZa.Shared.Dtos.SerialkeyRegisterDto>());
                });
            }
        }
    }
}
