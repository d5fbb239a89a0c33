/*
 * Fetches content or a VOD URL by address and posts Vod data with a token; every call returns a
 * string.
 */
using ObroZa.Shared.Dtos.Content;
using Serenity.Services;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IContentService
{
    Task<string> GetContentAsync(string url);
    Task<string> PostVodData(string url,Vod vod,string token);
    Task<string> GetVodUrl(string url);
}
