using System.Net.Http.Json;
using System.Text.Json;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IHttpClientServiceCollectionExtensions
{
    internal partial class ActivationDetailClient : ApiClientBase, IActivationDetailController, ObroZa.Client.Core.Controllers.IAppController
    {
        public async Task<Serenity.Services.ListResponse<EvtaBexDto>> GetEvtaBexsByActivationId(ActivationListDto activationListDto, CancellationToken cancellationToken = default)
        {
            var responseType = BuildQueryString();
            var Url = "controllers/IActivationDetailController.GetEvtaBexsByActivationId";
            if (responseType != null)
            {
                Url += $"/{responseType}";
            }

            return await prerenderState.GetValue(Url, async () =>
            {
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Url);
                __httpRequestMessage.Options.TryAdd("Rio.Service", typeof(IActivationDetailController));
                __httpRequestMessage.Options.TryAdd("Rio.Method", nameof(GetEvtaBexsByActivationId));
                __httpRequestMessage.Options.TryAdd("Rio.Arguments", new Dictionary<string, Type>(){["activationListDto"] = typeof(ActivationListDto), ["cancellationToken"] = typeof(CancellationToken)});
                __httpRequestMessage.Options.TryAdd(StringTable.juv(24752), typeof(ActivationListDto));
                __httpRequestMessage.Options.TryAdd("Rio.ResponseType", typeof(Serenity.Services.ListResponse<EvtaBexDto>));
                __httpRequestMessage.Content = JsonContent.Create(activationListDto, jsonOptions.GetTypeInfo<ActivationListDto>());
                using var httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                return await httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<Serenity.Services.ListResponse<EvtaBexDto>>(), cancellationToken) ?? default!;
            });
        }
    }

    internal partial class ActivationApiClient : ApiClientBase, IActivationLogController, ObroZa.Client.Core.Controllers.IAppController
    {
        private HttpClient httpClient;
        private JsonSerializerOptions jsonOptions;
        private IPrerenderStateService prerenderStateService;

        public ActivationApiClient(HttpClient httpClient, JsonSerializerOptions jsonOptions, IPrerenderStateService prerenderStateService)
        {
            this.httpClient = httpClient;
            this.jsonOptions = jsonOptions;
            this.prerenderStateService = prerenderStateService;
        }

        public async Task<int> Create(SerialKeyActivationDto serialKeyActivation, string licenseType)
        {
            var __url = "controllers/IActivationLogController.Create";
            {
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, __url);
                __httpRequestMessage.Options.TryAdd("Rio.Service", typeof(IActivationLogController));
                __httpRequestMessage.Options.TryAdd("Rio.Method", nameof(Create));
                __httpRequestMessage.Options.TryAdd("Rio.Arguments", new Dictionary<string, Type>(){["serialKeyActivation"] = typeof(SerialKeyActivationDto), ["licenseType"] = typeof(string)});
                __httpRequestMessage.Options.TryAdd(StringTable.juv(24611), typeof(SerialKeyActivationDto));
                __httpRequestMessage.Options.TryAdd("Rio.ResponseType", typeof(int));
                __httpRequestMessage.Content = JsonContent.Create(serialKeyActivation, jsonOptions.GetTypeInfo<SerialKeyActivationDto>());
                using var httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<int>());
            }
        }

        public Task Create()
        {
            return Task.CompletedTask;
        }

        public async Task<SerialKeyActivationResponseDto> Retrieve(ActivationRetriveDto activationRetrive, string licenseType)
        {
            var responseType = BuildQueryString();
            var Url = "controllers/IActivationLogController.Retrieve";
            if (responseType != null)
            {
                Url += $"/{responseType}";
            }

            return await prerenderStateService.GetValue(Url, async () =>
            {
                using var __httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Url);
                __httpRequestMessage.Options.TryAdd("Rio.Service", typeof(IActivationLogController));
                __httpRequestMessage.Options.TryAdd("Rio.Method", nameof(Retrieve));
                __httpRequestMessage.Options.TryAdd("Rio.Arguments", new Dictionary<string, Type>(){["activationRetrive"] = typeof(ActivationRetriveDto), ["licenseType"] = typeof(string)});
                __httpRequestMessage.Options.TryAdd("Rio.ResponseType", typeof(SerialKeyActivationResponseDto));
                __httpRequestMessage.Content = JsonContent.Create(activationRetrive, jsonOptions.GetTypeInfo<ActivationRetriveDto>());
                using var httpResponse = await httpClient.SendAsync(__httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);
                return await httpResponse.Content.ReadFromJsonAsync(jsonOptions.GetTypeInfo<SerialKeyActivationResponseDto>()) ?? default!;
            });
        }

        public Task Retrieve()
        {
            return Task.CompletedTask;
        }
    }
}
