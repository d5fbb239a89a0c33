 /*
  * Forwards URLs and payloads to the injected request provider and returns its string response
  * unchanged. GET calls pass only the URL, while posting first serializes a Vod to JSON.
  */
 using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.Content;
using Serenity;

namespace ObroZa.Client.Core.Services;

public class ContentService : IContentService
{
    private readonly IRequestProvider _requestProvider;

    public ContentService(IRequestProvider requestProvider)
    {
        _requestProvider = requestProvider;
    }

    public async Task<string> GetContentAsync(string url)
    {

        var data = await _requestProvider.GetAsyncV2<string>(url);
        return data;
    }

    public async Task<string> PostVodData(string url, Vod vod, string token = "")
    {
        // The Vod goes to the provider as a JSON string, and the token is passed along as given,
        // empty by default.
        var vodSerialize = JSON.ToJson(vod, false);
        var data = await _requestProvider.PostAsyncV2<string>(url, vodSerialize, token);

        return data;
    }

    public async Task<string> GetVodUrl(string url)
    {
        // Same call as GetContentAsync, returning the response string as is.
        var data = await _requestProvider.GetAsyncV2<string>(url);

        return data;
    }
}
