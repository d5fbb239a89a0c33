using Microsoft.Extensions.Localization;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages;

/// <summary>
/// The members CoursePage.razor and the other parts call that no part defines: page state, and thin
/// calls to the parts' methods of the same role.
/// </summary>
public partial class CoursePage
{
    [AutoInject] private MessageBoxService Toast = default!;

    private string[] msg = [];
    private bool drawer2IsOpen;
    private string? model1;
    private bool ShouldContentVisible;
    private bool openLoginSection;
    private string? headerSearchText;
    private AuthenticationState? AuthenticationState;
    private (RioModuleDto? Module, List<RioContentDto> Contents) moduleWithContents;

    /// <summary>
    /// The category the content list is filtered by; null shows every content.
    /// </summary>
    private string? _criteria;

    /// <summary>
    /// The product the tracking service follows, set when the page opens.
    /// </summary>
    private EvtaBexDto? CurrentProduct => contentTrackingService.CurrentProduct;

    private IStringLocalizer<AppStrings> S => Localizer;

    private List<RioContentDto> _filteredRioContent => contents;

    /// <summary>
    /// A content's category is its content type, the value ApplyFilters filters by.
    /// </summary>
    private IEnumerable<string> GetCategories(RioContentDto content) => string.IsNullOrEmpty(content.ContentType) ? [] : [content.ContentType];

    private void OnCriteriaUpdated(string? criteria)
    {
        _criteria = criteria;
        ApplyFilters();
    }

    /// <summary>
    /// Reads the signed-in user before the product is loaded, for the access checks.
    /// </summary>
    private async Task InitializeAsync2()
    {
        if (AuthenticationStateTask is not null)
        {
            AuthenticationState = await AuthenticationStateTask;
        }

        await LoadDetailsAsync();
    }

    /// <summary>
    /// Reads the product again once the course is loaded.
    /// </summary>
    private Task InitializeAsync() => LoadDetailsAsync();

    private Task SyncServerContents() => SearchContentAsync(string.Empty, true);

    private Task SearchContentAsync(string searchText, bool forceRefresh) => GetModules(forceRefresh, searchText);

    private Task RefreshContentAsync() => RefreshItems();

    private Task SetContentToOpen(RioContentDto content) => OpenExamAsync(content);

    private Task PlayContentAsync(RioContentDto content) => LoadAssignmentAsync(content);

    private Task SetContentAsync(RioContentDto content) => LoadAssignmentAsync(content);

    private Task DownloadContentAsync(RioContentDto content) => DownloadFileHandler(content, content.ContentType);

    /// <summary>
    /// The page shows no confirmation, so the file is removed at once.
    /// </summary>
    private async Task DeleteDownloadedFileAsync(RioContentDto content)
    {
        await DeleteFileHandler(content);
        await DeleteFileAndUpdate();
    }
}
