using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Controllers.AppVersion;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;

namespace ObroZa.Client.Core.Components.Pages;

/// <summary>
/// The state of MyCourses, which the other parts use but none declares. The parts name one thing
/// in several ways: the render (MyCourses.razor.cs) by short names, .Filters and .ProductData by
/// names of other versions. Each such name is a property over the one field that holds the value.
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
    private string? _serverErrorTitle { get => errorTitle; set => errorTitle = value; }
    private string? _serverErrorHint { get => errorDetails; set => errorDetails = value; }
    private bool IsErrorConnect { get => showErrorDialog; set => showErrorDialog = value; }

    // The names the render uses.
    private List<string> tml { get => tags; set => tags = value; }
    private List<string> tmm { get => selectedPublishers; set => selectedPublishers = value; }
    private List<string> tmn { get => selectedDeviceStates; set => selectedDeviceStates = value; }
    private List<string> tmo { get => selectedFeatures; set => selectedFeatures = value; }
    private List<string> tmq { get => tenantNames; set => tenantNames = value; }
    private List<string> tmr;
    private List<string> tms;
    private List<string> tmt;
    private List<string> tmu;
    private object tls;
    private List<EvtaBexDto> tlw { get => products; set => products = value; }
    private CourseDto tmw;
    private double tmv => progress;
    private bool tjy => isLoading;
    private bool tkw;
    private string? tlb => errorTitle;
    private string? tkz => errorDetails;
    private bool tkj { get => showErrorDialog; set => showErrorDialog = value; }

    // The names .Filters uses for the filters.
    private List<string> doneTags => selectedPublishers;
    private List<string> unDoneTags => selectedDeviceStates;
    private List<string> tabs => selectedFeatures;
    private string? tab { get => selectedSortOrder; set => selectedSortOrder = value; }

    // The names .ProductData uses for the chips and the filters.
    private List<EvtaBexDto> _productList => products;
    private List<string> _UserClickTrackingReadList => tags;
    private List<string> _UserClickTrackingBookMarkList => selectedPublishers;
    private List<string> _UserClickTrackingWatchList => selectedDeviceStates;
    private List<string> _UserClickTrackingClickList => selectedFeatures;
    private string? _SelectedCategoryName { get => selectedSortOrder; set => selectedSortOrder = value; }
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

    // The render's handlers: the filter button and the backdrop (cpl), the reload button (cpk),
    // removing a chip (cpm), and the chips of the four filter groups (cpn to cpq).
    private void cpl() => tkw = !tkw;
    private Task cpk() => UpdateLoading();
    private Task cpm(string item) => AddUserClickTrack(item);
    private Task cpn(string item) => SetDoneFilter(item);
    private Task cpo(string item) => SetUnDoneFilter(item);
    private Task cpp(string item) => SetFilter(item);
    private Task cpq(string item) => SetTab(item);
}
