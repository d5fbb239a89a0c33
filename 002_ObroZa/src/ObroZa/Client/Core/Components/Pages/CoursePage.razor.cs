/*
 * Code-behind for an authorized Blazor page that shows a course and its content items. It holds
 * injected data, download, sync and playback services alongside many UI flags. The shown helpers
 * turn a content item's state, pause flag and file extension into CSS class strings and translated
 * status text, and broadcast playback changes through the pub/sub service. Apart from the state
 * flags, the helpers share no state and can be called in any order.
 */
using System.ComponentModel;
using System.Runtime.InteropServices.JavaScript;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages;

[Authorize]
public partial class CoursePage : AppComponentBase, IDisposable
{
    public int? ProductId { get; set; }

    /// <summary>
    /// Set by the framework as a component parameter, unlike ProductId and ParentModuleId, which
    /// carry no attribute and so are only assigned from code.
    /// </summary>
    [Parameter]
    public int id { get; set; }

    public int? ParentModuleId { get; set; }

    public EvtaBexDto? Product { get; set; }

    [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;

    public string? Source { get; set; }

    public int DownloadProgress { get; set; }

    public string? AuthorName { get; set; }

    public string? DisplayTitle { get; set; }

    public string? Description { get; set; }

    private bool isInitialized;
    private bool isLoading;
    private bool isDownloading;
    private bool isDialogOpen;
    private bool isPlaying;
    private bool isBodyOverflowHidden;
    private bool isExpanded;
    private bool isContentsOpen;
    private bool isRefreshing;
    private bool isLoaded;
    private bool hasAccess;
    private bool isPaused;
    private bool isNavigating;
    private bool isVisible;
    private bool isMenuOpen;
    private bool isEnabled;
    private bool isOverviewHidden;
    /// <summary>
    /// Keeps the last touch position and the moment it was recorded together as one tuple value.
    /// </summary>
    private (TouchPoint Start, DateTimeOffset Time) lastTouchPoint;
    private string? searchQuery;
    private string? dialogTitle;
    private string? authorSlug;
    private string? dialogContent;
    private string? contentTitle;

    [AutoInject] private HttpClient httpClient = default!;
    [AutoInject] private ISyncService syncService = default!;
    [AutoInject] private IDataService dataService = default!;
    [AutoInject] private IProductService productService = default!;
    [AutoInject] private IRequestProvider requestProvider = default!;
    [AutoInject] private IAuthTokenProvider authTokenProvider = default!;
    [AutoInject] private NavigationManager navigationManager = default!;
    [AutoInject] private IDbContextFactory<ClientAppDbContext> clientDbContextFactory = default!;
    [AutoInject] private IDownloadService downloadService = default!;
    [AutoInject] private IContentService contentService = default!;
    [AutoInject] private IContentController contentController = default!;
    [AutoInject] private IContentTrackingService contentTrackingService = default!;
    [AutoInject] private CarrierService carrierService = default!;
    [AutoInject] private DictionaryService dictionaryService = default!;
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    [AutoInject] private AutoplayService autoplayService = default!;

    private RioContentDto? currentContent;
    private int userId;
    private string? contentTypeFilter;
    private bool downloadedOnly;
    private string? selectedSortKey;

    private bool IsValidSearch(string? url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return false;
        }

        if (!url.Contains("https://www."))
        {
            return true;
        }

        return false;
    }

    private string GetPlayLabel(RioContentDto contentDto)
    {
        // Adds the "paused" class next to the base "dot-item" class only when the item reports
        // IsPaused.
        return contentDto.IsPaused ? "dot-item paused" : "dot-item";
    }

    private string GetStatusLabel(RioContentDto contentDto)
    {
        string result;

        // New and any unlisted state both map to "primary", so only InProgress and
        // DownloadedCompletely change the default.
        switch (contentDto.State)
        {
            case VideoState.New:
                result = "primary";
                break;
            case VideoState.InProgress:
                result = "info";
                break;
            case VideoState.DownloadedCompletely:
                result = "success";
                break;
            default:
                result = "primary";
                break;
        }

        // Every branch below, including the final else, assigns result again, so the value
        // returned depends only on the extension.
        var extension = contentDto.Extension;

        // Extensions are matched by exact, case-sensitive string equality, so a value that differs
        // only in case falls through to the else branch. Two of the branches select the same
        // result entry.
        if (extension == StringTable.Decode(44121))
        {
            result = StringTable.Decode(44331);
        }
        else if (extension == StringTable.Decode(44126))
        {
            result = StringTable.Decode(44305);
        }
        else if (extension == StringTable.Decode(44518))
        {
            result = StringTable.Decode(44309);
        }
        else if (extension == StringTable.Decode(44524))
        {
            result = StringTable.Decode(44318);
        }
        else if (extension == StringTable.Decode(44497))
        {
            result = StringTable.Decode(44309);
        }
        else
        {
            result = StringTable.Decode(41649);
        }

        return result;
    }

    private string GetStateLabel(VideoState state)
    {
        // Only New and InProgress get their own messages. DownloadedCompletely and any other state
        // share the "has been downloaded" text.
        return state switch
        {
            VideoState.New => Translations.DownloadVideoFile_You_have_to_download_this_video,
            VideoState.InProgress => Translations.DownloadVideoFile_The_video_is_downloading,
            _ => Translations.DownloadVideoFile_The_video_has_been_downloaded
        };
    }

    /// <summary>
    /// The flag is passed through unchanged under the IS_VIDEO_PLAYING message key, so any
    /// subscriber to that key receives each playback change.
    /// </summary>
    void PublishPlaybackState(bool value)
    {
        PubSubService.Publish(PubSubMessages.IS_VIDEO_PLAYING, value);
    }
}
