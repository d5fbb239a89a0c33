using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Dtos.NopModels.Register;
using Serenity;
using Serenity.Services;

namespace ObroZa.Client.Core.Services.NopServices;

public partial class NopServices : INopServices
{
    [AutoInject]
    private IRequestProvider requestProvider;

    /// <summary>
    /// Sends a course completion percentage to the backend. The value goes into a JSON entity
    /// inside a save request keyed by the course id. That request is serialized and posted with the
    /// caller's token through the injected request provider, and the parsed save response is
    /// returned.
    /// </summary>
    public async Task<SaveResponse> UpdateCoursePercetage(string token, double percent, long id)
    {
        var payload = new JObject();
        payload.Add(StringTable.juv(22637), percent);
        var request = new SaveRequest<JObject>();
        request.Entity = payload;
        request.EntityId = id;
        try
        {
            var response = await this.requestProvider.PostAsyncV2<SaveResponse>
            (AppConstants.BaseUrl + AppConstants.UpdateCourseCompletionPercentage, JSON.ToJson(request, false), token);
            return response;
        }
        catch (Exception)
        {
            // Any exception, such as a network failure, gives null, so callers get null rather
            // than an exception when the update fails.
            return null;
        }
    }
}
