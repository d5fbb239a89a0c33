using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Controllers.AppVersion;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;

namespace ObroZa.Client.Core.Components.Pages;

/// <summary>
/// The state of MyCourses, which the other parts use but none declares. The parts of other
/// versions (.MandatoryUpdate, .Publishers, .ProductData, .SerialKeyValidation) name some of it
/// in their own ways; each such name is a property over the one field that holds the value.
/// </summary>
public partial class MyCourses
{
    [AutoInject] private IDbContextFactory<ClientAppDbContext> AppDbContextFactory = default!;
    [AutoInject] private IAuthTokenProvider authTokenProvider = default!;
    [AutoInject] private IProductService productService = default!;
    [AutoInject] private ILocalSyncService analyticsService = default!;
    [AutoInject] private IDataService TrainingService = default!;
    [AutoInject] private IAccountController ServerDateTimeController = default!;
    [AutoInject] private IBitDeviceCoordinator connectivityService = default!;
    [AutoInject] private IAppVersionsController RioApiAsyncClient = default!;

    private ILocalSyncService AnalyticsService => analyticsService;
    private IDataService ApiHandler => TrainingService;
    private IBitDeviceCoordinator ClientDeviceService => connectivityService;
    private IBitDeviceCoordinator ConnectivityManager => connectivityService;

    /// <summary>
    /// True asks the first load to fetch the courses from the server even when they are stored.
    /// </summary>
    [Parameter] public bool refresh { get; set; }

    private int userId;
    private int LoggedInUserId => userId;
    private int currentUserId => userId;

    private List<EvtaBexDto> products = [];
    private List<EvtaBexDto> downloadedProducts = [];
    private List<string> tenantNames = [];
    private bool isLoading;
    private double progress;

    // The chips of the selected filters, and the filters themselves, which RefreshCourses applies.
    private List<string> tags = [];
    private List<string> selectedPublishers = [];
    private List<string> selectedDeviceStates = [];
    private List<string> selectedFeatures = [];
    private string? selectedSortOrder;

    // The one dialog of the page shows every error and warning the parts report.
    private string? errorTitle;
    private string? errorDetails;
    private bool showErrorDialog;
    private string? errorStackTrace;
    private string? errorMessage { get => errorDetails; set => errorDetails = value; }
    private bool hasError { get => showErrorDialog; set => showErrorDialog = value; }
    private string? disconnectedTitle { get => errorTitle; set => errorTitle = value; }
    private string? disconnectedMsg { get => errorDetails; set => errorDetails = value; }
    private bool showDisconnectedPopUp { get => showErrorDialog; set => showErrorDialog = value; }

    // The render's own state: the options of the device, feature and sort filter groups, and the
    // filter panel's visibility.
    private List<string> deviceStateOptions;
    private List<string> featureOptions;
    private List<string> sortOptions;
    private List<string> tmu;
    private object tls;
    private CourseDto tmw;
    private bool isFilterPanelOpen;

    private string? _currentTutorial;

    protected override async Task OnInitAsync()
    {
        userId = Convert.ToInt32(await StorageService.GetItem(StorageKeys.UserId));
        await RefreshCourses(null, true, refresh);
        await LoadPublishersAsync();
        await ValidateSerialKeys();
        await base.OnInitAsync();
    }

    private async Task<bool> IsUserAuthenticated() => (await AuthenticationStateTask).User.IsAuthenticated();

    private Task GetAllCourseCategoryProduct(bool forceRefresh, bool firstLoad) => RefreshCourses(null, firstLoad, forceRefresh);

    private Task RenderProducts(bool forceRefresh, bool firstLoad, string searchText) => RefreshCourses(searchText, firstLoad, forceRefresh);

    /// <summary>
    /// Fills each product's ProductData, which its ProductCard reads when it starts.
    /// </summary>
    private async Task AddProductKeyValuePairs(List<EvtaBexDto> products)
    {
        foreach (var product in products)
        {
            await AddApiPSP21(product);
        }
    }

    // The filter button and the backdrop open and close the filter panel.
    private void ToggleFilterPanel() => isFilterPanelOpen = !isFilterPanelOpen;
}
