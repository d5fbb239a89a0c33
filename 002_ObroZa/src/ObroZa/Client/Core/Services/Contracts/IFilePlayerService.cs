/*
 * Turns a file path plus an IContainerService into a video, MP4, HTML or PDF address, and
 * CloseAsync ends the player.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IFilePlayerService
{
    Task<string> GetVideoUrl(string filePath, IContainerService containerService);
    Task<string> GetVideoMp4Url(string filePath, IContainerService containerService);
    Task<string> GetHtmlUri(string filePath, IContainerService containerService);
    Task<string> GetPdfUri(string filePath, IContainerService containerService);
    Task CloseAsync();
}
