/*
 * Downloads and deletes course content files for the course page, keeping each item's buttons,
 * progress and description in step with the download. DownloadFileHandler checks that the item's
 * URL answers, starts the download through downloadService and subscribes to the started, progress
 * and completed events of its handler. Each event handler finds the matching item in contents by
 * URL, updates it and re-renders through InvokeAsync. Deletion takes two calls: DeleteFileHandler
 * stores the item in currentContent and opens the menu, and DeleteFileAndUpdate then removes the
 * file, resets the item and rewrites its stored row.
 */
using System.ComponentModel;
using System.Linq;
using Downloader;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Utils;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages;

[Authorize]
public partial class CoursePage : IDisposable
{
    /// <summary>
    /// currentContent must already be set by DeleteFileHandler; if it is null, the null-forgiving
    /// access throws before anything is removed.
    /// </summary>
    public async Task DeleteFileAndUpdate()
    {
        await downloadService.RemoveFile(currentContent!);

        currentContent!.DeleteButtonVisibility = false;

        currentContent.DownloadButtonVisibility = true;

        currentContent.PauseButtonVisibility = false;

        currentContent.Description = string.Empty;

        currentContent.DownloadStatus = string.Empty;

        currentContent.DownloadProgress = 0;

        currentContent.IsDownloadedfile = false;

        dialogTitle = SekuwaLang.Success;

        dialogContent = SekuwaLang.RemoveFileSuccessFooterMessage;

        isDialogOpen = true;

        ClientAppDbContext dbContext = await clientDbContextFactory.CreateDbContextAsync();

        // Removing and saving, then adding and saving again, replaces the stored row with the
        // reset values set above.
        dbContext.Remove(currentContent);

        await dbContext.SaveChangesAsync();

        dbContext.Add(currentContent);

        await dbContext.SaveChangesAsync();

        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Only stores the item and opens the menu; no file is removed here.
    /// </summary>
    public async Task DeleteFileHandler(RioContentDto Content)
    {
        currentContent = Content;

        dialogTitle = StringTable.juv(21742);

        dialogContent = StringTable.juv(21703);

        isMenuOpen = true;
    }

    public async Task DownloadFileHandler(RioContentDto Content, string FileContentType)
    {
        // Items already marked as downloaded are ignored, so a finished file is not fetched again.
        if (Content.IsDownloadedfile is false)
        {
            bool isCourseFileAvailable = false;

            // DownloadUrl is preferred over ContentUrl. If both are blank, no check runs, the flag
            // stays false and the error dialog is shown.
            if (string.IsNullOrWhiteSpace(Content.DownloadUrl) is false)
            {
                isCourseFileAvailable = await LinkChecker.IsUrlAvailableAsync(Content.DownloadUrl);
            }

            else if (string.IsNullOrWhiteSpace(Content.ContentUrl) is false)
            {
                isCourseFileAvailable = await LinkChecker.IsUrlAvailableAsync(Content.ContentUrl);
            }

            if (isCourseFileAvailable is false)
            {
                dialogTitle = SekuwaLang.Error;

                dialogContent = SekuwaLang.DownloadErrorMessage + Content.ContentUrl + ". " + SekuwaLang.DownloadErrorMessageCallAdmin;

                isDialogOpen = true;

                return;
            }

            await downloadService.DownloadFile(Content, Product);

            // If no handler comes back, no events are subscribed and the item's buttons and
            // progress are not updated by this code.
            DownloadHandler? handler = downloadService.GetDownloadHandler(Content);

            if (handler is not null)
            {
                handler.GetDownloadService.DownloadProgressChanged += OnDownloadProgressChanged;

                handler.GetDownloadService.DownloadFileCompleted += OnDownloadCompleted;

                handler.GetDownloadService.DownloadStarted += OnDownloadStarted;
            }
        }
    }

    /// <summary>
    /// Exceptions are caught here because an async void handler cannot pass them to the code that
    /// raised the event.
    /// </summary>
    private async void OnDownloadStarted(object? sender, DownloadStartedEventArgs e)
    {
        try
        {
            // The item is matched by comparing the URL it was downloaded from (DownloadUrl, or
            // ContentUrl when DownloadUrl is blank) with the package's first URL.
            RioContentDto? Content = contents.Find((Item) => (string.IsNullOrWhiteSpace(Item.DownloadUrl) ? Item.ContentUrl : Item.DownloadUrl) == (sender as AbstractDownloadService)?.Package?.Urls?.FirstOrDefault());

            // If no item matches the URL, Content is null and the resulting exception goes to the
            // catch block.
            Content!.DownloadButtonVisibility = false;

            Content.PauseButtonVisibility = true;

            Content.StopButtonVisibility = true;

            // The download events are raised by the download service, so the re-render is sent
            // through InvokeAsync to the component's dispatcher.
            await InvokeAsync(() =>
            {
                StateHasChanged();
            });
        }

        catch (Exception ex)
        {
            ExceptionHandler.Handle(ex);
        }
    }

    private async void OnDownloadCompleted(object? sender, AsyncCompletedEventArgs e)
    {
        try
        {
            RioContentDto? Content = contents.Find((Item) => (string.IsNullOrWhiteSpace(Item.DownloadUrl) ? Item.ContentUrl : Item.DownloadUrl) == (sender as AbstractDownloadService)?.Package?.Urls?.FirstOrDefault());

            // There are three outcomes: cancelled, failed with an error, or finished.
            if (e.Cancelled is true)
            {
                dialogTitle = StringTable.juv(43531);

                dialogContent = SekuwaLang.DownloadCancellMessage;

                isDialogOpen = true;

                // A paused item keeps its progress, description and pause button. Only a cancel
                // while not paused resets the item so it can be downloaded again.
                if (Content!.IsPaused is false)
                {
                    Content.DownloadButtonVisibility = true;

                    Content.PauseButtonVisibility = false;

                    Content.Description = string.Empty;

                    Content.DownloadProgress = 0;
                }

                Content.StopButtonVisibility = false;

                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });
            }
            else if (e.Error is not null)
            {
                dialogTitle = StringTable.juv(43531);

                dialogContent = StringTable.juv(43976);

                isDialogOpen = true;

                Content!.DownloadButtonVisibility = true;

                Content.StopButtonVisibility = false;

                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });

                // On an error, the file is removed through the download service.
                if (downloadService is not null)
                {
                    downloadService.RemoveFile(Content);
                }
            }

            else
            {
                // After a successful finish, only the delete button stays visible.
                Content!.DeleteButtonVisibility = true;

                Content.PauseButtonVisibility = false;

                Content.StopButtonVisibility = false;

                Content.DownloadButtonVisibility = false;
            }

            await InvokeAsync(() =>
            {
                StateHasChanged();
            });
        }

        catch (Exception ex)
        {
            ExceptionHandler.Handle(ex);
        }
    }

    private async void OnDownloadProgressChanged(object? sender, DownloadProgressChangedEventArgs e)
    {
        try
        {
            RioContentDto? Content = contents.Find((Item) => (string.IsNullOrWhiteSpace(Item.DownloadUrl) ? Item.ContentUrl : Item.DownloadUrl) == (sender as AbstractDownloadService)?.Package?.Urls?.FirstOrDefault());

            // The cast truncates, so 99.7 becomes 99 and the 100 branch runs only at a full 100.
            var progressPercentage = (int)e.ProgressPercentage;

            // Progress only moves forward. With 42 stored, an event of 42.9 gives 42, which is not
            // greater, so nothing changes and no re-render happens.
            if (progressPercentage > Content!.DownloadProgress)
            {
                Content.DownloadProgress = progressPercentage;

                Content.Description = string.Format(SekuwaLang.Downloading, Content.DownloadProgress);

                if (Content.DownloadProgress == 100)
                {
                    Content.Description = SekuwaLang.DownloadComplete;

                    Content.DownloadStatus = SekuwaLang.Unknown;

                    Content.DownloadPercentage = 100;

                    // Marking the file as downloaded makes later DownloadFileHandler calls for
                    // this item do nothing.
                    Content.IsDownloadedfile = true;
                }

                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });
            }
        }
        catch (Exception)
        {

        }
    }
}
