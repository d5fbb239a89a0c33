// Stand-in for 003's WindowsJSService: the URL to play a content with, the downloaded file served
// by this host when there is one, else the source the server hands out for it.
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Helpers;

namespace ObroZa.WebHost.Services;

public class WebPlayerJSService(LocalFiles localFiles, IContentController contentController) : IPlayerJSService
{
    /// <summary>
    /// A downloaded file gets a /local-files/... URL. Otherwise the server is asked for the source,
    /// as 003's PlayVodPageModel does (Retrieve2); if it has none, the content's own streaming or
    /// content URL is used. Server errors are left to the caller.
    /// </summary>
    public async Task<string> GetUrl(RioContentDto contentDto, EvtaBexDto productDto)
    {
        if (contentDto.IsDownloadedfile && !string.IsNullOrEmpty(contentDto.ContentUrl)
            && Utility.GetFilePathAndName(contentDto.ContentUrl)[0] is var localPath && File.Exists(localPath))
            return localFiles.AddFile(localPath);

        var source = await contentController.Retrieve2(new Vod
        {
            ActivationId = productDto.Id,
            ContentId = contentDto.Id,
            DeviceKey = AppConstants.DeviceKey,
        });
        return new[] { source, contentDto.StreamingUrl2, contentDto.SignedStreamingUrl, contentDto.ContentUrl }
            .FirstOrDefault(url => !string.IsNullOrEmpty(url)) ?? "";
    }
}
