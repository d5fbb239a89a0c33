/*
 * Builds a signed-in user's dashboard: profile details, counts of the user's product rows,
 * statistics for an in-progress exam, and two stacked bar charts of daily watch time per product.
 * OnInitAsync runs every step in a fixed order, and most steps pass results through fields rather
 * than return values. loggedInUserId must be read from storage before the exam lookup.
 * weeklyConsumptions must be loaded before CreateDataSetsPerBar reads it. SyncDailyContentUsage
 * refreshes the local usage table before MonthlyWatchingLearningTimeChartSetup reads that table.
 * Each database step creates its own context from a factory, and the pie chart is built from the
 * exam counters set earlier.
 */
using Bit.BlazorUI;
using Serenity;
using System.Drawing;
using System.Linq.Expressions;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts.NopContracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Resources;
using ObroZa.Shared.Services.Contracts;
using Serenity.Services;
using ObroZa.Client.Core.Components.Pages.Players;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Services;
using EntityUsageResponse = ObroZa.Shared.Dtos.Content.EntityUsageResponse;
namespace ObroZa.Client.Core.Components.Pages.Home;

[Route("/component")]
[Authorize]
public partial class Component : AppComponentBase
{
    /// <summary>
    /// Factory for the local client database. Each method calls CreateDbContextAsync to get its own
    /// context instead of sharing one across the page.
    /// </summary>
    [AutoInject] public IDbContextFactory<ClientAppDbContext> AppDbContextFactory = default!;
    /// <summary>
    /// Exam database factory. Only GetInprogressMCQExamAttempt reads from it.
    /// </summary>
    [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
    [AutoInject] public AuthenticationStateProvider AuthenticationStateProvider = default!;
    [AutoInject] public AuthenticationManager authenticationManager = default!;
    #region UserDetails
    /// <summary>
    /// Number of days the daily bar chart covers. The loop in CreateDataSetsPerBar runs seven
    /// times, from six days ago through today.
    /// </summary>
    private const int DailyPageSize = 7;
    /// <summary>
    /// Per-user counts of EvtaBexs rows, filled by LoadProductCounts. They stay null until that
    /// method finishes.
    /// </summary>
    private int? dailyPageNumberCounter;
    private int? nextBtnCounter;
    private int? freeCourseCounter;
    private int? paidCourseCounter;

    /// <summary>
    /// The wrapper properties only forward to the backing fields with no extra logic.
    /// LoadProductCounts assigns its results through them.
    /// </summary>
    private int? _dailyPageNumberCounter
    {
        get => dailyPageNumberCounter;
        set => dailyPageNumberCounter = value;
    }

    private int? _nextBtnCounter
    {
        get => nextBtnCounter;
        set => nextBtnCounter = value;
    }

    private int? _freeCourseCounter
    {
        get => freeCourseCounter;
        set => freeCourseCounter = value;
    }

    private int? _paidCourseCounter
    {
        get => paidCourseCounter;
        set => paidCourseCounter = value;
    }

    public string Username { get; set; }
    public string MobilePhoneNumber { get; set; }
    public string Email { get; set; }
    public IEnumerable<EvtaBexDto> Product { get; set; }
    /// <summary>
    /// Rebuilt in OnInitAsync from the email, userName and displayName values in storage.
    /// </summary>
    UserDto userImage = new();
    string? UserImageName;
    /// <summary>
    /// Prefix joined to the user's image file name in GetUserImageData.
    /// </summary>
    string? ApiManagentImageUrl;
    #endregion

    #region TheoryExam
    /// <summary>
    /// Overwritten in OnInitAsync with the result of the login check, so a value supplied from
    /// outside does not survive initialization.
    /// </summary>
    [Parameter] public bool IsAuthenticated { get; set; }
    [Parameter] public bool IsTheoryExam { get; set; }
    public ServiceRequest serviceRequest { get; set; }

    [AutoInject] protected IStorageService storageService = null!;
    [AutoInject] private INopAuthService nopAuthService = null!;
    [AutoInject] public IAccountController accountController = default!;
    [AutoInject] public IUserWiseDailyContentUsageController userWiseDailyContentUsage = default!;
    [AutoInject] private IAuthTokenProvider authTokenProvider = null!;

    #endregion

    /// <summary>
    /// Set to true while LoadProductCounts runs and reset in its finally block.
    /// </summary>
    private bool isLoading;
    private bool isExamInProgress;
    /// <summary>
    /// Exam counters set by GetInprogressMCQExamAttempt and plotted by CreateDataSetsPerPie. All of
    /// them are zero when no in-progress attempt exists.
    /// </summary>
    private int totalQuestions;
    private int attemptedQuestions;
    private int unattemptedQuestions;
    private int correctAnswers;
    private int incorrectAnswers;
    /// <summary>
    /// Per-day, per-product watch totals loaded by GetWeeklyProductConsumptions and read by
    /// CreateDataSetsPerBar.
    /// </summary>
    private List<DailyProductConsumption> weeklyConsumptions;
    private ListResponse<UserWiseDailyContentUsageResponseDto> dailyContentUsageResponse;
    /// <summary>
    /// Parsed from the stored "UserId". It must be set before the exam attempt query, which filters
    /// on it.
    /// </summary>
    private int loggedInUserId;
    private BitChartBarConfig MonthlyWatchingLearningTimeBarConfig;
    private BitChartPieConfig ExamResultPieConfig;
    private string statusMessage;

    /// <summary>
    /// Replaced by CreateDataSetsPerBar with one dataset per product and seven date labels.
    /// </summary>
    private List<IDataset<int>> dailyBarDatasets = new();
    private List<string> dailyLabels = new();
    private string pieChartTitle = "";
    private string examName = "";

    /// <summary>
    /// Placeholder content items, each marked ContentType.Demo, with fixed titles and thumbnail
    /// file names.
    /// </summary>
    private ContentDto demoContent1 = new ContentDto
    {
        ContentType = ContentType.Demo,
        Video = new VideoDto { Title = "Sample Video", Thumbnail = "task1.jpg" }
    };

    private ContentDto demoContent2 = new ContentDto
    {
        ContentType = ContentType.Demo,
        Video = new VideoDto { Title = "Sample Course", Thumbnail = "nature.jpg" }
    };

    private ContentDto demoContent3 = new ContentDto
    {
        ContentType = ContentType.Demo,
        Video = new VideoDto { Title = "Sample Video", Thumbnail = "animal.jpg" }
    };

    private ContentDto demoContent4 = new ContentDto
    {
        ContentType = ContentType.Demo,
        Video = new VideoDto { Title = "Sample Video", Thumbnail = "walkthevalley.jpg" }
    };

    /// <summary>
    /// Cache of product id to chart colour, so GetRandomColor returns the same colour for a product
    /// every time it is asked.
    /// </summary>
    private Dictionary<int, string> productColors = new();

    /// <summary>
    /// Initialization order matters: authentication and token first, then counts and profile, then
    /// the exam statistics, then the weekly charts, and finally the server sync followed by the
    /// chart that reads the synced data.
    /// </summary>
    protected override async Task OnInitAsync()
    {
        // The login check runs through PrerenderStateService instead of being called directly.
        IsAuthenticated = await PrerenderStateService.GetValue(() => IsUserLoggedIn());
        await authTokenProvider.GetAccessTokenAsync();
        await base.OnInitAsync();
        await LoadProductCounts();
        await GetUserApi();

        // Convert.ToInt32 turns a null stored value into 0, so a missing "UserId" makes every
        // later query filter on user 0.
        loggedInUserId = Convert.ToInt32(await StorageService.GetItem("UserId"));

        userImage = new UserDto
        {
            Email = await StorageService.GetItem("email"),
            Username = await StorageService.GetItem("userName"),
            DisplayName = await StorageService.GetItem("displayName")
        };

        // The RioContentDto argument is not read by the method; the query relies on loggedInUserId
        // set just above.
        await GetInprogressMCQExamAttempt(new RioContentDto());

        // This context is handed to CreateDataSetsPerBar only so that method can look up product
        // titles.
        var dbContext = await AppDbContextFactory.CreateDbContextAsync();
        // The consumptions have to be loaded before the bar datasets are built from them.
        await GetWeeklyProductConsumptions();
        CreateDataSetsPerBar(weeklyConsumptions, dbContext);
        CreateDataSetsPerPie(dailyBarDatasets);
        // The sync runs before the monthly chart setup because that chart reads the table this
        // method rewrites.
        await SyncDailyContentUsage();
        await MonthlyWatchingLearningTimeChartSetup();
    }

    /// <summary>
    /// Forces one extra render once the component is on screen.
    /// </summary>
    protected override async Task OnAfterFirstRenderAsync()
    {
        StateHasChanged();
        await base.OnAfterFirstRenderAsync();
    }

    private async Task SyncDailyContentUsage()
    {
        // Any exception, whether from the API call or the database, is swallowed so initialization
        // can move on to the monthly chart.
        try
        {
            // The window runs from midnight six days ago up to midnight tomorrow, which covers
            // seven calendar days including today. For example, if today is the 10th, it spans the
            // 4th at 00:00 to the 11th at 00:00.
            var filter = new EqualityFilter
            {
                StartDate = DateTimeOffset.Now.Date.AddDays(-6),
                EndDate = DateTimeOffset.Now.Date.AddDays(1)
            };

            var request = new UserWiseDailyContentUsageRequestDto { EqualityFilter = filter };
            var response = await userWiseDailyContentUsage.List(request);

            // Declared with await using, so this context is disposed when the method exits.
            await using var dbContext = await AppDbContextFactory.CreateDbContextAsync();

            // A null or empty response leaves the local table as it was, so the previous data
            // keeps feeding the monthly chart.
            if (response?.Entities != null && response.Entities.Any() && response.Entities.Count != 0)
            {
                // Replace the locally stored usage with the latest data from the server
                dbContext.RioAnalyticsLogfordaterange21.RemoveRange(dbContext.RioAnalyticsLogfordaterange21);
                // The deletion is saved on its own, before the new rows are added.
                await dbContext.SaveChangesAsync();

                // Null numeric fields from the server are stored as 0. UsageDate is copied as it
                // is.
                var usages = response.Entities.Select(apiEntity => new EntityUsageResponse
                {
                    apiID = apiEntity.Id,
                    UserId = apiEntity.UserId ?? 0,
                    UsageDate = apiEntity.UsageDate,
                    UsageDay = apiEntity.UsageDay ?? 0,
                    ContentId = apiEntity.ContentId ?? 0,
                    ProductId = apiEntity.ProductId ?? 0,
                    ActivationId = apiEntity.ActivationId ?? 0,
                    Opens = apiEntity.Opens ?? 0,
                    WatchTime = apiEntity.WatchTime ?? 0,
                    TenantId = apiEntity.TenantId ?? 0
                }).ToList();

                await dbContext.RioAnalyticsLogfordaterange21.AddRangeAsync(usages);
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception)
        {
            // ignored
        }
    }

    /// <summary>
    /// The phone number comes from the account controller. The username and email come from the
    /// customer record looked up by the "userName" stored locally.
    /// </summary>
    private async Task GetUserApi()
    {
        var response =
            await accountController.GetLoginUserData21(serviceRequest);

        MobilePhoneNumber = response.Entity.MobilePhoneNumber;

        var username = await storageService.GetItem("userName");
        var customer = await nopAuthService.GetCustomerInfo(username);
        Username = customer.Username;

        Email = customer.Email;
    }
 
    void GetUserImageData()
    {
        // Stays null when the user has no image, so the image path is built only when a file name
        // exists.
        UserImageName = userImage?.UserImage != null ? ApiManagentImageUrl + userImage.UserImage : null;
    }

    /// <summary>
    /// Runs four separate count queries against EvtaBexs for the stored user id.
    /// </summary>
    private async Task LoadProductCounts()
    {
        isLoading = true;
        try
        {
            // Reads the authentication state but throws the user away. The counts filter on the
            // stored UserId instead.
            _ = (await AuthenticationStateProvider.GetAuthenticationStateAsync()).User;
            var userId = Convert.ToInt32(await storageService.GetItem("UserId"));
            var dbContext = await AppDbContextFactory.CreateDbContextAsync();

            // GroupId values 0, 2 and 3 are counted separately. freeCourseCounter counts all of
            // the user's rows, whatever their group.
            _dailyPageNumberCounter = await dbContext.EvtaBexs.CountAsync(x => x.UserId == userId && x.GroupId == 0);
            _nextBtnCounter = await dbContext.EvtaBexs.CountAsync(x => x.UserId == userId && x.GroupId == 2);
            _freeCourseCounter = await dbContext.EvtaBexs.CountAsync(x => x.UserId == userId);
            _paidCourseCounter = await dbContext.EvtaBexs.CountAsync(x => x.UserId == userId && x.GroupId == 3);
        }
        finally
        {
            // Resets the flag even when a query throws. The exception itself still reaches
            // OnInitAsync.
            isLoading = false;
        }
    }

    /// <summary>
    /// The query sorts in-progress attempts by EndedAt descending and takes the first, then loads
    /// every question row of that attempt into memory to count them.
    /// </summary>
    private async Task GetInprogressMCQExamAttempt(RioContentDto content)
    {
        var dbContext = await ExamDbContextFactory.CreateDbContextAsync();

        // Fetch the most recent in-progress exam attempt
        var examAttempt = (from x in dbContext.ExamAttempts
                           where x.UserId == Convert.ToInt32(loggedInUserId)
                              && x.EStatus == (int)Exams.ExamStatus.InProgress
                           select x)
                          .OrderByDescending(x => x.EndedAt)
                          .FirstOrDefault();

        if (examAttempt != null)
        {
            // Copied into a local variable so the question filter below compares against a plain
            // value.
            int EXAMattemptID = examAttempt.Id;

            // Fetch the exam name based on the ExamId from the ExamAttempt
            examName = (from x in dbContext.MCQExam
                        where x.Id == examAttempt.ExamId
                        select x.ExamName).FirstOrDefault();

            var examQuestions = dbContext.ExamAttemptQuestions
                .Where(x => x.ExamAttemptId == EXAMattemptID)
                .ToList();

            // A question counts as attempted when MarksObtained has a value, and as correct only
            // when it is above zero, so a zero mark counts as incorrect. For example, 10 questions
            // with 7 marked, 5 of them above zero, give attempted 7, correct 5, incorrect 2 and
            // unattempted 3.
            int total = examQuestions.Count;
            int attempted = examQuestions.Count(q => q.MarksObtained.HasValue);
            int correct = examQuestions.Count(q => q.MarksObtained > 0);
            int incorrect = attempted - correct;
            int unattempted = total - attempted;

            totalQuestions = total;
            attemptedQuestions = attempted;
            correctAnswers = correct;
            incorrectAnswers = incorrect;
            unattemptedQuestions = unattempted;
        }
        else
        {
            // Default values if no exam attempt exists
            totalQuestions = 0;
            // With no attempt, all counters are zeroed, which makes CreateDataSetsPerPie show the
            // prompt to take an exam.
            attemptedQuestions = 0;
            correctAnswers = 0;
            incorrectAnswers = 0;
            unattemptedQuestions = 0;
        }
    }

    /// <summary>
    /// Builds the pie configuration from the exam counters in the fields set earlier.
    /// </summary>
    private void CreateDataSetsPerPie(List<IDataset<int>> datasets)
    {
        // The prompt title appears only when every counter is zero. Otherwise the title is left
        // empty.
        if (attemptedQuestions == 0 && correctAnswers == 0 && incorrectAnswers == 0 && unattemptedQuestions == 0)
            pieChartTitle = AppStrings.GiveExamToViewReport;
        else
            pieChartTitle = "";

        ExamResultPieConfig = new BitChartPieConfig(true)
        {
            Options = new BitChartPieOptions
            {
                Responsive = true,
                Title = new BitChartOptionsTitle
                {
                    Display = true,
                    Text = pieChartTitle
                }
            }
        };

        // Slice order is correct, incorrect, unattempted. The labels added below must stay in the
        // same order.
        var dataset = new BitChartPieDataset<int>(new[] { correctAnswers, incorrectAnswers, unattemptedQuestions })
        {
            // Takes the first five demo colours with alpha set to 220. Only three values are
            // plotted, so only red, orange and yellow colour the slices.
            BackgroundColor = BitChartDemoColors.All.Take(5).Select(c => BitChartColorUtil.FromDrawingColor(Color.FromArgb(220, c))).ToArray()
        };

        ExamResultPieConfig.Data.Labels.AddRange([AppStrings.CorrectAnswers, AppStrings.IncorrectAnswers, AppStrings.UnattemptedQuestions]);

        ExamResultPieConfig.Data.Datasets.Add(dataset);
    }

    /// <summary>
    /// Helpers for generating chart sample data from one shared Random instance.
    /// </summary>
    public static class BitChartDemoUtils
    {
        /// <summary>
        /// Every draw from this Random happens inside a lock on it, because System.Random is not
        /// thread-safe.
        /// </summary>
        public static readonly Random _rng = new();
        /// <summary>
        /// Seven localized month names, January through July.
        /// </summary>
        public static IReadOnlyList<string> Months { get; } = new List<string>(7) { AppStrings.January, AppStrings.February, AppStrings.March, AppStrings.April, AppStrings.May, AppStrings.June, AppStrings.July }.AsReadOnly();

        private static int NextRandom(int min, int max) => _rng.Next(min, max);

        public static int RandomScalingFactor()
        {
            lock (_rng)
            {
                return NextRandom(0, 100);
            }
        }
        /// <summary>
        /// Returns count values, each drawn with Random.Next, so each lies between min inclusive
        /// and max exclusive. All of them are drawn while holding the lock once.
        /// </summary>
        public static IEnumerable<int> RandomScalingFactor(int count, int min = 0, int max = 100)
        {
            var arr = new int[count];
            lock (_rng)
            {
                for (var i = 0; i < count; i++)
                {
                    arr[i] = NextRandom(min, max);
                }
            }
            return arr;
        }
        /// <summary>
        /// The first element is the current moment itself, and each following element adds one day,
        /// keeping the time of day.
        /// </summary>
        public static IEnumerable<DateTime> GetNextDays(int count)
        {
            DateTime now = DateTime.Now;
            var result = new DateTime[count];
            for (var i = 0; i < result.Length; i++)
            {
                result[i] = now.AddDays(i);
            }
            return result;
        }
    }

    /// <summary>
    /// Fixed RGB colours for the charts.
    /// </summary>
    public static class BitChartDemoColors
    {
        public static readonly Color Red = Color.FromArgb(255, 99, 132);
        public static readonly Color Orange = Color.FromArgb(255, 159, 64);
        public static readonly Color Yellow = Color.FromArgb(255, 205, 86);
        public static readonly Color Green = Color.FromArgb(75, 192, 192);
        public static readonly Color Blue = Color.FromArgb(54, 162, 235);
        public static readonly Color Purple = Color.FromArgb(153, 102, 255);
        public static readonly Color Grey = Color.FromArgb(201, 203, 207);

        /// <summary>
        /// The list is built on first access, in the order Red, Orange, Yellow, Green, Blue,
        /// Purple, Grey, which decides the order of the pie colours.
        /// </summary>
        private static readonly Lazy<IReadOnlyList<Color>> allLazy = new(() => new List<Color> { Red, Orange, Yellow, Green, Blue, Purple, Grey });

        public static IReadOnlyList<Color> All => allLazy.Value;
    }

    /// <summary>
    /// Uses a relative path, so the profile route resolves against the app's base URI.
    /// </summary>
    void NavigateToProfilePage()
    {
        NavigationManager.NavigateTo("profile");
    }

    /// <summary>
    /// The local variable hides the IsAuthenticated property. Only the returned value updates the
    /// property, in OnInitAsync.
    /// </summary>
    private async Task<bool> IsUserLoggedIn()
    {
        bool IsAuthenticated = false;
        var userstateClaims = await AuthenticationStateTask;
        IsAuthenticated = userstateClaims.User.IsAuthenticated();
        return IsAuthenticated;
    }

    /// <summary>
    /// Uses a rolling seven-day window from UtcNow, not calendar days. Filtering runs in the
    /// database, while grouping by StartedAt.Date happens in memory after AsEnumerable.
    /// </summary>
    private async Task GetWeeklyProductConsumptions()
    {
        var startDate = DateTimeOffset.UtcNow.AddDays(-7);
        var userId = Convert.ToInt32(await StorageService.GetItem("UserId"));
        var dbContext = await AppDbContextFactory.CreateDbContextAsync();

        // Sum the watch duration per user, product and day
        weeklyConsumptions = dbContext.RioAnalyticsLogforweek21
            .Where(x => x.UserId == userId && x.StartedAt >= startDate)
            .AsEnumerable()
            .GroupBy(x => new { x.UserId, x.ProductId, Date = x.StartedAt.Date })
            .Select(g => new DailyProductConsumption
            {
                UserId = g.Key.UserId,
                ProductId = g.Key.ProductId,
                Date = g.Key.Date,
                TotalWatchDurationInMinutes = (int)Math.Round(g.Sum(x => x.WatchDurationInSeconds) / 60d)
            })
            .OrderBy(x => x.Date)
            .ToList();
    }


    #region Pagination

    /// <summary>
    /// The data grid shows 10 items per page.
    /// </summary>
    private BitDataGridPaginationState paginationState = new BitDataGridPaginationState { ItemsPerPage = 10 };

    #endregion Pagination

    /// <summary>
    /// Builds a seven-value series per product, aligned with the date labels, and stores both the
    /// datasets and the labels in fields while also returning them.
    /// </summary>
    public (List<string> dailyConsumptionsTimeFormatted, List<IDataset<int>> dailyDatasets) CreateDataSetsPerBar(
        List<DailyProductConsumption> consumptions,
        ClientAppDbContext dbContext)
    {

        // Get unique product IDs from the consumptions
        var uniqueProductIds = consumptions.Select(c => c.ProductId).Distinct().ToList();

        // Initialize dictionary with unique product IDs
        var productSeries = uniqueProductIds.ToDictionary(x => x, x => new List<int>());

        // Generate the dates
        DateTime currdate = DateTime.Now;
        currdate = currdate.Date; // Reset time to start of the day for the current day

        // The chart covers six days ago through today, using local dates. Consumption rows dated
        // before that first day are left out.
        DateTime StartDate = currdate.AddDays(-6); // Starting 6 days ago

        // Generate the labels for the x-axis and the watch time of each product per day
        var labels = new List<string>();
        for (int i = 0; i < DailyPageSize; i++)
        {
            DateTime currentDate = StartDate.AddDays(i);
            labels.Add(currentDate.ToString("dd MMM"));

            foreach (var productId in uniqueProductIds)
            {
                // A day with no matching rows sums to 0, so every series gets exactly seven
                // entries in label order.
                int totalWatchTime = consumptions
                    .Where(c => c.ProductId == productId && c.Date.Date == currentDate)
                    .Sum(c => c.TotalWatchDurationInMinutes);
                productSeries[productId].Add(totalWatchTime);
            }
        }

        List<IDataset<int>> dailyDatasets = new();
        // Add datasets for each product
        foreach (var productId in uniqueProductIds)
        {
            // A new time-seeded Random per product gives different colours on each load. Each
            // channel ranges from 128 to 254, at 0.6 opacity.
            var random = new Random();
            string dailycolor = $"rgba({random.Next(128, 255)}, {random.Next(128, 255)}, {random.Next(128, 255)}, 0.6)";

            // Uses the title of the first EvtaBexs row for the product, or null when there is
            // none.
            var productTitle = (from x in dbContext.EvtaBexs.Where(x => x.ProductId == productId)
                                select x.ProductTitle).FirstOrDefault();

            IDataset<int> dataset = new BitChartBarDataset<int>(productSeries[productId])
            {
                Label = productTitle,
                BackgroundColor = dailycolor
            };

            dailyDatasets.Add(dataset);
        }

        // Stored in fields so the page can read them after initialization.
        dailyBarDatasets = dailyDatasets;
        dailyLabels = labels;

        return (labels, dailyDatasets);
    }

    /// <summary>
    /// Reads the synced usage table, sums watch time per day and product, and builds a stacked bar
    /// chart. Any exception is swallowed, which leaves MonthlyWatchingLearningTimeBarConfig
    /// unassigned if the failure happens before it is created.
    /// </summary>
    async Task MonthlyWatchingLearningTimeChartSetup()
    {
        try
        {
            // The filter covers the last seven days up to now. Grouping by date and rounding
            // seconds to minutes happen in memory.
            var startDate = DateTimeOffset.Now.AddDays(-7);
            var endDate = DateTimeOffset.Now;
            var currentUserId = Convert.ToInt32(await StorageService.GetItem("UserId"));
            var dbContext = await AppDbContextFactory.CreateDbContextAsync();

            // Sum the watch time per day and product in minutes
            var usages = dbContext.RioAnalyticsLogfordaterange21
                .Where(x => x.UserId == currentUserId && x.UsageDate >= startDate && x.UsageDate <= endDate)
                .AsEnumerable()
                .GroupBy(x => new { x.UsageDate.Value.Date, x.ProductId })
                .Select(g => new
                {
                    g.Key.Date,
                    g.Key.ProductId,
                    TotalWatchTime = (int)Math.Round(g.Sum(x => x.WatchTime ?? 0) / 60d)
                })
                .OrderBy(x => x.Date)
                .ToList();

            var labels = new List<string>();
            var productSeries = new Dictionary<int, List<double>>();

            // Labels for the six days before today plus today, formatted like the daily chart.
            for (int i = 0; i < 7; i++)
            {
                DateTime dateTimedataset = DateTime.Now;
                dateTimedataset = dateTimedataset.AddDays(-6 + i);
                string timeFormat = dateTimedataset.ToString("dd MMM");
                labels.Add(timeFormat);
            }

            foreach (var usage in usages)
            {
                DateTime now = DateTime.Now;
                now = now.AddDays(-6); // Go back 6 days
                // The day index is measured from the date six days ago. With today the 10th, a
                // usage on the 4th gets index 0, today gets 6, and the 3rd gets -1 and is skipped.
                TimeSpan ts = usage.Date - now.Date;
                int dayIndex = ts.Days;

                if (dayIndex < 0 || dayIndex >= 7)
                    continue;

                // Each product's series starts as seven zeros, so days without usage plot as 0.
                if (!productSeries.ContainsKey(usage.ProductId.Value))
                {
                    productSeries[usage.ProductId.Value] = new List<double>(new double[7]);
                }

                productSeries[usage.ProductId.Value][dayIndex] += usage.TotalWatchTime;
            }

            // Both axes are stacked, so each day's bar shows every product piled into one column.
            MonthlyWatchingLearningTimeBarConfig = new BitChartBarConfig
            {
                Options = new()
                {
                    Responsive = true,
                    Title = new() { Display = true, Text = AppStrings.TimeSpentInMinutes },
                    Tooltips = new() { Mode = BitChartInteractionMode.Index, Intersect = false },
                    Scales = new BitChartBarScales
                    {
                        XAxes = new List<BitChartCartesianAxis>(1) { new BitChartBarCategoryAxis { Stacked = true, GridLines = new() { Color = "rgba(0, 0, 0, 0.1)" } } },
                        YAxes = new List<BitChartCartesianAxis>(1) { new BitChartBarLinearCartesianAxis { Stacked = true, GridLines = new() { Color = "rgba(0, 0, 0, 0.1)" } } }
                    }

                }
            };

            foreach (var product in productSeries)
            {
                // Colours come from GetRandomColor, so the same product id keeps the same colour.
                string monthlycolor = GetRandomColor(product.Key);
                var productTitle = (from x in dbContext.EvtaBexs.Where(x => x.ProductId == product.Key)
                                    select x.ProductTitle).FirstOrDefault();
                MonthlyWatchingLearningTimeBarConfig.Data.Datasets.Add(new BitChartBarDataset<double>(product.Value)
                {
                    Label = productTitle,
                    BackgroundColor = monthlycolor
                });
            }

            MonthlyWatchingLearningTimeBarConfig.Data.Labels.AddRange(labels);
        }
        catch (Exception)
        {
            // ignored
        }
    }

    #region MonthWiseDataSets



    /// <summary>
    /// Seeding Random with the product id makes the hue repeatable for that id, and the dictionary
    /// caches it anyway. The hue is 0–359 with fixed 70% saturation and 60% lightness.
    /// </summary>
    private string GetRandomColor(int id)
    {
        string color;
        if (productColors.ContainsKey(id))
            color = productColors[id];
        else
        {
            // Generate a random color
            Random random = new Random(id);
            color = $"hsla({random.Next(0, 360)}, 70%, 60%, 1)";
            productColors[id] = color;
        }
        return color;
    }

    #endregion
}
