/*
 * Manages content downloads; starting and resuming need both the content and the product, while
 * pausing, stopping and removing need only the content.
 */
using ObroZa.Client.Core.Utils;
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Services.Contracts;

public interface IDownloadService
{
    DownloadHandler GetDownloadHandler();
    DownloadHandler GetDownloadHandler(RioContentDto contentDto);
    Task DownloadFile(RioContentDto contentDto,EvtaBexDto productDto);
    Task PauseDownload(RioContentDto contentDto);
    Task StopDownload(RioContentDto contentDto);
    Task ResumeDownload(RioContentDto contentDto,EvtaBexDto productDto);
    Task RemoveFile(RioContentDto content);
}
