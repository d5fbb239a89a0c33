/*
 * Sets up the course page: it reads the stored user id, routes tracking and autoplay messages to
 * ApplyMessage, and loads the course's top-level content. It also re-renders when internet-access
 * notifications arrive. Loading a course or a module sets ParentModuleId, runs an empty content
 * search, and then sets the parent module, in that order. Pausing or resuming a download flips the
 * content's paused flag. On resume it attaches the progress handlers; on pause it rewrites the
 * stored content row.
 */
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Components.Layout;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : AppComponentBase, IDisposable
{
    /// <summary>
    /// On iOS, connectivity comes from the navigator check; on other platforms it comes from the
    /// device coordinator.
    /// </summary>
    private async Task<bool> IsOnlineAsync()
    {
        if (AppConstants.Platform.Equals(AppPlatform.IOs))
        {
            return await Navigator.IsOnLine();
        }

        return bitDeviceCoordinator.HasInternetAccess();
    }

    private async Task CloseProductAsync()
    {
        Product.IsOpened = false;
        StateHasChanged();
    }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // Convert.ToInt32 yields 0 for a null stored value and throws on non-numeric text,
            // which the catch below turns into the error dialog.
            userId = Convert.ToInt32(await StorageService.GetItem(StorageKeys.UserId));

            await InitializeAsync2();

            contentTrackingService.CurrentProduct = Product;
            contentTrackingService.SendMessage = ApplyMessage;
            // InvokeAsync makes ApplyMessage run on the component's dispatcher, and the returned
            // task is discarded.
            autoplayService.SendMessage = messageArr =>
            {
                _ = InvokeAsync(() => ApplyMessage(messageArr));
            };

            await LoadCourseAsync();

            isExpanded = true;

            (carrierService.Object as Header).SearchText = SearchAsync;

            // Notifications may arrive off the render thread, so the re-render goes through
            // InvokeAsync.
            PubSubService.Subscribe(AppConstants.INTERNET_ACCESS_TOPIC, async _ => await InvokeAsync(StateHasChanged));

            await InitializeAsync();
        }
        catch (Exception ex)
        {
            // Any failure above skips the remaining setup steps and shows this dialog instead.
            dialogTitle = "Error";
            dialogContent = string.Concat("The course could not be loaded: ", ex.Message, ".");
            isDialogOpen = true;
        }
    }

    private async Task LoadModuleAsync(RioModuleDto module)
    {
        ParentModuleId = module.Id;

        await SearchContentAsync(string.Empty, false);

        await SetParentModuleAsync(ParentModuleId);
    }

    private async Task LoadCourseAsync()
    {
        Product.IsOpened = true;

        // Parent id 0 selects the course's root level before the search runs.
        ParentModuleId = 0;
        ProductId = Product.ProductId;

        await SearchContentAsync(string.Empty, false);

        await SetParentModuleAsync(ParentModuleId);
    }

    private async Task PauseOrResumeContent(RioContentDto content)
    {
        currentContent = content;

        if (content.IsPaused)
        {
            content.DownloadButtonVisibility = false;

            content.IsPaused = false;

            await downloadService.ResumeDownload(content, Product);

            var downloadHandler = downloadService.GetDownloadHandler(content);

            if (downloadHandler is not null)
            {
                // These handlers are attached again on every resume that finds a handler.
                downloadHandler.GetDownloadService.DownloadProgressChanged += OnDownloadProgressChanged;
                downloadHandler.GetDownloadService.DownloadFileCompleted += OnDownloadCompleted;
                downloadHandler.GetDownloadService.DownloadStarted += OnDownloadStarted;
            }
        }
        else
        {
            await downloadService.PauseDownload(content);

            content.IsPaused = true;

            // The paused state is saved by deleting any row with the same LocalContentId and then
            // adding this content.
            var dbContext = await clientDbContextFactory.CreateDbContextAsync();

            dbContext.RioContents.Where(c => c.LocalContentId == content.LocalContentId).ExecuteDelete();
            await dbContext.SaveChangesAsync();

            dbContext.Add(content);

            await dbContext.SaveChangesAsync();
        }

        // The page re-renders through the dispatcher after the awaited download and database
        // calls.
        await InvokeAsync(StateHasChanged);
    }
}
