// Stand-in for 003's WindowsDownloadService: downloads content files with the Core's DownloadHandler
// into the host's download folder and keeps each content's download state in the client DB.
using Downloader;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Core.Utils;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Exceptions;

namespace ObroZa.WebHost.Services;

/// <summary>
/// Handlers live in the Core's static Holder.DownloadList, one per content id, so they outlive this
/// scoped service. Where a file goes is the Core's rule (Utility.GetFilePathAndName under
/// AppConstants.DownloadsFolder), so this service points that folder at its own.
/// </summary>
public class WebDownloadService : IDownloadService
{
    private readonly IDbContextFactory<ClientAppDbContext> dbFactory;
    private readonly IExceptionHandler exceptionHandler;
    private readonly ILogger<WebDownloadService> logger;
    private static readonly SemaphoreSlim SaveLock = new(1, 1);
    private DownloadHandler? lastHandler;

    public WebDownloadService(IDbContextFactory<ClientAppDbContext> dbFactory, string downloadFolder, IExceptionHandler exceptionHandler, ILogger<WebDownloadService> logger)
    {
        (this.dbFactory, this.exceptionHandler, this.logger) = (dbFactory, exceptionHandler, logger);
        // The downloads folder is static and process-wide, so each new instance sets it again and
        // the last one made wins.
        AppConstants.DownloadsFolder = Directory.CreateDirectory(downloadFolder).FullName;
    }

    /// <summary>
    /// This gives only the handler this instance made last, or null before any; handlers from other
    /// scopes are found through the overload that takes the content.
    /// </summary>
    public DownloadHandler GetDownloadHandler() => lastHandler!;

    public DownloadHandler GetDownloadHandler(RioContentDto contentDto)
        => Holder.DownloadList.FirstOrDefault(h => h.GetContentId == contentDto.Id)!;

    public async Task DownloadFile(RioContentDto contentDto, EvtaBexDto productDto)
    {
        if (string.IsNullOrEmpty(contentDto.ContentUrl))
        {
            Report(contentDto, $"'{contentDto.Name}' has no file to download.");
            return;
        }
        if (contentDto.IsDownloadedfile && File.Exists(LocalPath(contentDto))) return;
        if (GetDownloadHandler(contentDto) is { GetDownloadService.IsBusy: true }) return;

        var handler = NewHandler(contentDto, productDto);
        contentDto.DownloadStatus = DownloadStatus.Running.ToString();
        contentDto.IsDownloadedfile = false;
        await SaveAsync(contentDto);
        _ = handler.DownloadFile(handler.DownloadItem);
    }

    /// <summary>Pauses a running download, or resumes it when the content is marked paused (as 003 does).</summary>
    public async Task PauseDownload(RioContentDto contentDto)
    {
        if (contentDto.IsPaused)
        {
            await ResumeDownload(contentDto, new EvtaBexDto { Id = GetDownloadHandler(contentDto)?.GetProductId ?? 0 });
            return;
        }
        if (GetDownloadHandler(contentDto) is not { } handler) return;
        handler.GetDownloadService.Pause();
        await handler.GetDownloadService.CancelTaskAsync();
        Holder.PackageList.RemoveAll(p => p.Id == contentDto.Id);
        Holder.PackageList.Add((CustomDownloadService.CustomDownloadPackage)handler.GetDownloadService.Package);
        contentDto.DownloadStatus = DownloadStatus.Paused.ToString();
        await SaveAsync(contentDto);
    }

    public async Task StopDownload(RioContentDto contentDto)
    {
        if (GetDownloadHandler(contentDto) is { } handler)
        {
            handler.GetDownloadService.Pause();
            await handler.GetDownloadService.CancelTaskAsync();
            Holder.DownloadList.Remove(handler);
        }
        Holder.PackageList.RemoveAll(p => p.Id == contentDto.Id);
        contentDto.DownloadStatus = DownloadStatus.Stopped.ToString();
        await Task.Delay(2000); // as 003: the row shows "stopped" for a moment before it is reset
        await RemoveFile(contentDto);
    }

    /// <summary>Continues from the saved package when there is one; otherwise starts over.</summary>
    public async Task ResumeDownload(RioContentDto contentDto, EvtaBexDto productDto)
    {
        var package = Holder.PackageList.FirstOrDefault(p => p.Id == contentDto.Id);
        if (package is null)
        {
            await RemoveFile(contentDto);
            await DownloadFile(contentDto, productDto);
            return;
        }
        var handler = NewHandler(contentDto, productDto);
        Holder.PackageList.Remove(package);
        contentDto.DownloadStatus = DownloadStatus.Running.ToString();
        await SaveAsync(contentDto);
        _ = handler.GetDownloadService.DownloadFileTaskAsync(package, handler.GetCancellationToken.Token);
    }

    public async Task RemoveFile(RioContentDto content)
    {
        content.IsDownloadedfile = false;
        content.ProgressVisibility = false;
        content.DownloadStatus = "";
        content.DownloadPercentage = 0;
        try
        {
            if (!string.IsNullOrEmpty(content.ContentUrl)) File.Delete(LocalPath(content));
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Could not delete the downloaded file of content {ContentId}", content.Id);
        }
        await SaveAsync(content);
    }

    private static string LocalPath(RioContentDto content) => Utility.GetFilePathAndName(content.ContentUrl!)[0];

    /// <summary>A new handler for the content, registered in place of any older one.</summary>
    private DownloadHandler NewHandler(RioContentDto content, EvtaBexDto product)
    {
        var handler = new DownloadHandler(content.Id, product.Id);

        handler.DownloadItem = new DownloadItem
        {
            Id = content.Id?.ToString() ?? "",
            Url = content.ContentUrl!,
            FileName = LocalPath(content),
            FileType = content.Extension!,
        };
        var service = handler.GetDownloadService;
        var saved = -1;
        // This saves only when the whole percent rises, so each percent is stored at most once per
        // handler.
        service.DownloadProgressChanged += async (_, e) =>
        {
            var percent = (int)e.ProgressPercentage;
            if (percent <= saved) return;
            saved = percent;
            content.DownloadPercentage = percent;
            await SaveAsync(content);
        };
        service.DownloadFileCompleted += async (_, e) =>
        {
            if (e.Cancelled) return; // pause and stop record their own state
            content.IsDownloadedfile = e.Error is null;
            content.DownloadStatus = (e.Error is null ? DownloadStatus.Completed : DownloadStatus.Failed).ToString();
            if (e.Error is null) content.DownloadPercentage = 100;
            else logger.LogWarning(e.Error, "The download of content {ContentId} failed", content.Id);
            await SaveAsync(content);
        };

        Holder.DownloadList.RemoveAll(h => h.GetContentId == content.Id);
        Holder.DownloadList.Add(handler);
        return lastHandler = handler;
    }

    private void Report(RioContentDto content, string message)
    {
        content.DownloadStatus = DownloadStatus.Failed.ToString();
        content.Description = message;
        exceptionHandler.Handle(new ContentManagementException(message));
    }

    /// <summary>Writes the content's download state to its stored row(s); a content with no stored row is left unstored.</summary>
    private async Task SaveAsync(RioContentDto content)
    {
        await SaveLock.WaitAsync(); // one write at a time, each with the content's latest state
        try
        {
            var (status, percentage, downloaded, paused) = (content.DownloadStatus, content.DownloadPercentage, content.IsDownloadedfile, content.IsPaused);
            await using var db = await dbFactory.CreateDbContextAsync();
            var rows = content.LocalContentId != 0
                ? db.RioContents.Where(c => c.LocalContentId == content.LocalContentId)
                : db.RioContents.Where(c => c.Id == content.Id && c.ProductId == content.ProductId && c.LocalUserId == content.LocalUserId);
            await rows.ExecuteUpdateAsync(s => s
                .SetProperty(c => c.DownloadStatus, status)
                .SetProperty(c => c.DownloadPercentage, percentage)
                .SetProperty(c => c.DownloadProgress, (int)percentage)
                .SetProperty(c => c.IsDownloadedfile, downloaded)
                .SetProperty(c => c.IsPaused, paused));
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Could not store the download state of content {ContentId}", content.Id);
        }
        finally
        {
            SaveLock.Release();
        }
    }
}
