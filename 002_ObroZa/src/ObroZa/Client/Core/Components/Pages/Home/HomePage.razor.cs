/*
 * Builds the signed-in user's home dashboard: product counts, profile details, the result of the
 * latest submitted theory exam, and the last week's watch time. OnInitAsync runs every step in a
 * fixed order. Counts and user data load first, then the exam tallies, which the pie chart title
 * and config read afterwards. Usage rows are fetched from the API and written to the local
 * RioAnalyticsLogfordaterange21 table before GetBarChartReport reads that table back. Identity
 * comes from the "UserId" and profile keys in storage, not from the claims principal. The nested
 * static classes provide a fixed pie palette and random sample values.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Security.Claims;
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.NopModels;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Resources;
using Serenity.Services;
using static ObroZa.Client.Core.Components.Pages.Home.HomePage;

namespace ObroZa.Client.Core.Components.Pages.Home;

[Authorize]
[Route("/home")]
public partial class HomePage : AppComponentBase
{
    /// <summary>
    /// Local client database holding the EvtaBexs product rows and both analytics log tables; each
    /// method creates its own context from this factory.
    /// </summary>
    [AutoInject] public Microsoft.EntityFrameworkCore.IDbContextFactory<ClientAppDbContext> AppDbContextFactory = default!;
    /// <summary>
    /// Exam database that LastTheoryExamReport reads for attempts, attempt questions and MCQ exam
    /// names.
    /// </summary>
    [AutoInject] public Microsoft.EntityFrameworkCore.IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
    [AutoInject] public AuthenticationStateProvider AuthenticationStateProvider = default!;
    [AutoInject] public AuthenticationManager authenticationManager = default!;
    [AutoInject] protected ObroZa.Shared.Services.Contracts.IStorageService storageService = default!;
    [AutoInject] private ObroZa.Client.Core.Services.Contracts.NopContracts.INopAuthService nopAuthService = default!;
    [AutoInject] public ObroZa.Client.Core.Controllers.Identity.IAccountController accountController = default!;
    [AutoInject] public ObroZa.Client.Core.Controllers.Identity.IUserWiseDailyContentUsageController userWiseDailyContentUsage = default!;
    [AutoInject] private ObroZa.Shared.Services.Contracts.IAuthTokenProvider authTokenProvider = default!;
    /// <summary>
    /// These three are filled by GetLoginUser: the phone number from the account controller, the
    /// username and email from the customer record.
    /// </summary>
    public string Username { get; set; }
    public string MobilePhoneNumber { get; set; }
    public string Email { get; set; }

    /// <summary>
    /// OnInitAsync overwrites any value passed in for this parameter with its own authentication
    /// check.
    /// </summary>
    [Parameter] public bool IsAuthenticated { get; set; }
    [Parameter] public bool IsTheoryExam { get; set; }
    /// <summary>
    /// The counts stay null until GetOwnProductCounts assigns them, so null means not loaded rather
    /// than zero.
    /// </summary>
    private int? totalMCQProducts = null;
    private int? totalNonAdaptiveProducts = null;
    private int? totalAdaptiveProducts = null;
    private int? totalPendingProducts = null;
    private UserDto userProfile = new();
    private string? profileImage;
    private string? apiBaseUrl;
    /// <summary>
    /// True only while GetOwnProductCounts is running; its finally block resets it.
    /// </summary>
    private bool isPageLoading = false;
    private bool isAnyOperationInProgress = false;
    /// <summary>
    /// Tallies of the latest submitted exam; LastTheoryExamReport sets all five to zero when no
    /// such attempt exists, and GetTitleOnExamReport tests for that.
    /// </summary>
    private int TotalQuestions = 0;
    private int AttemptedQuestions = 0;
    private int CorrectAnswers = 0;
    private int InCorrectAnswers = 0;
    private int UnattemptedQuestions = 0;
    /// <summary>
    /// Set by GetProductConsumptionsFromDb, which must run before CreateDataSetsPerBar reads this
    /// list.
    /// </summary>
    private List<DailyProductConsumption> productConsumptions;
    private ListResponse<ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto>? response;
    public ServiceRequest serviceRequest { get; set; }
    private int currentUserId;
    /// <summary>
    /// Number of day columns in the bar chart built by GetBarChartReport: six days ago through
    /// today.
    /// </summary>
    private const int CountDays = 7;
    /// <summary>
    /// Stays null if GetBarChartReport throws before it builds the config.
    /// </summary>
    private BitChartBarConfig? barChartConfig;
    private BitChartPieConfig? TheLatestTotalReport;
    /// <summary>
    /// Written by CreateDataSetsPerBar together with chartDates, which holds one label per day.
    /// </summary>
    private List<IDataset<int>> chartDatasets = new();
    private List<string> chartDates = new();
    private string examReportTitle = "";
    private string lastExamName = "";
    /// <summary>
    /// Cache of product id to color, so a product keeps its color for the lifetime of this
    /// component.
    /// </summary>
    private Dictionary<int, string> productColors = new();

    /// <summary>
    /// Loads all dashboard data in dependency order; each step below reads state or local rows that
    /// the steps before it produced.
    /// </summary>
    protected override async Task OnInitAsync()
    {
        IsAuthenticated = await PrerenderStateService.GetValue(async () => (await AuthenticationStateTask).User.IsAuthenticated());
        // The returned token is discarded; the call is only awaited before the counts, login and
        // usage calls that follow.
        await authTokenProvider.GetAccessTokenAsync();
        await base.OnInitAsync();
        await GetOwnProductCounts();
        await GetLoginUser();

        //Get current logged in user
        currentUserId = Convert.ToInt32(await StorageService.GetItem("UserId"));
        // Only these four profile fields are copied from storage; every other UserDto field,
        // including UserImage, keeps its default.
        userProfile = new UserDto();
        userProfile.Email = await StorageService.GetItem("email");
        userProfile.Username = await StorageService.GetItem("userName");
        userProfile.DisplayName = await StorageService.GetItem("displayName");
        userProfile.MobilePhoneNumber = await StorageService.GetItem("mobilePhone");

        // Filters attempts by currentUserId, read from storage just before; Convert.ToInt32 turns
        // a missing value into 0. It must run before GetTitleOnExamReport and
        // CreatePieChartConfig, because both read the tallies it sets.
        await LastTheoryExamReport();

        // This context is passed to CreateDataSetsPerBar only for product title lookups.
        var dbContext = await AppDbContextFactory.CreateDbContextAsync();

        // Create consumption data in Bargraph from DB data
        await GetProductConsumptionsFromDb();

        // The returned tuple is ignored; the same values are kept in chartDatasets and chartDates.
        CreateDataSetsPerBar(this.productConsumptions, dbContext);

        #region Pie chart
        GetTitleOnExamReport();
        CreatePieChartConfig();
        #endregion

        // Get usage analytics from API and store in local database
        await GetUsageAnalyticsFromApiAndStore();

        // Runs after the API store step so that it reads the rows just written.
        await GetBarChartReport();
    }

    protected override async Task OnAfterFirstRenderAsync()
    {
        // Requests another render once the first one has finished, so the values loaded during
        // init are drawn.
        StateHasChanged();
        await base.OnAfterFirstRenderAsync();
    }
    /// <summary>
    /// Combines two sources: the phone number from the account controller's Entity, and the
    /// username and email from the customer record found by the stored userName.
    /// </summary>
    private async Task GetLoginUser()
    {
        var loginUser = await accountController.GetLoginUserData21(serviceRequest);
        MobilePhoneNumber = loginUser.Entity.MobilePhoneNumber;
        string username = await storageService.GetItem("userName");
        var nopUser = await nopAuthService.GetCustomerInfo(username);
        Username = nopUser.Username;
        Email = nopUser.Email;
    }
    /// <summary>
    /// Builds a file URL from the base URL and the profile image name, e.g. BaseUrl "X/" is trimmed
    /// to "X" and gives "X/File/"; a null BaseUrl gives "/File/".
    /// </summary>
    private void SetProfileDetails()
    {
        apiBaseUrl = (AppConstants.BaseUrl ?? string.Empty).TrimEnd('/') + "/" + "File" + "/";
        // With UserImage "a.png" and BaseUrl "X", this gives "X/File/a.png"; with no image it
        // gives null.
        profileImage = userProfile?.UserImage is not null
            ? $"{apiBaseUrl}{userProfile.UserImage}"
            : null;
    }
    /// <summary>
    /// Counts the stored user's EvtaBexs rows, filtered by GroupId 0, 2 and 3, and once without
    /// a filter.
    /// </summary>
    async Task GetOwnProductCounts()
    {
        isPageLoading = true;
        try
        {
            // The authentication state is awaited but its result is not used; the user id comes
            // from storage.
            await AuthenticationStateProvider.GetAuthenticationStateAsync();
            //Get current logged in user
            var userId = Convert.ToInt32(await storageService.GetItem("UserId"));
            // All four counts below run as separate CountAsync queries on this one context.
            var rioDb = await AppDbContextFactory.CreateDbContextAsync();
            //Product with Mcq Exam
            var totalMCQProductCount = await rioDb.EvtaBexs.Where(c => c.UserId == userId && c.GroupId == 0).CountAsync();
            totalMCQProducts = totalMCQProductCount;

            //Product with Adaptive and Nonadaptive Videos
            var totalvideoProductCount = await rioDb.EvtaBexs.Where(c => c.UserId == userId && c.GroupId == 2).CountAsync();
            totalNonAdaptiveProducts = totalvideoProductCount;
            // Without a GroupId filter this count includes the rows already counted in groups 0, 2
            // and 3.
            var totalAdaptiveProductCount = await rioDb.EvtaBexs.Where(c => c.UserId == userId).CountAsync();
            totalAdaptiveProducts = totalAdaptiveProductCount;
            var totalPendingProductCount = await rioDb.EvtaBexs.Where(c => c.UserId == userId && c.GroupId == 3).CountAsync();
            totalPendingProducts = totalPendingProductCount;
        }
        finally
        {
            // Runs even when a query throws, so the loading flag cannot stay set.
            isPageLoading = false;
        }
    }

    /// <summary>
    /// Finds the user's most recent submitted attempt and derives the five tallies from its
    /// question rows.
    /// </summary>
    private async Task LastTheoryExamReport()
    {
        var dbContext = await ExamDbContextFactory.CreateDbContextAsync();
        // Picks the latest attempt by EndedAt among the submitted ones; the query runs
        // synchronously.
        var examAttempt = dbContext.ExamAttempts.Where(x => x.UserId == currentUserId && x.EStatus == (int)Exams.ExamStatus.Submitted).OrderByDescending(x => x.EndedAt).FirstOrDefault();
        if (examAttempt != null) // check whether any exam was attempted
        {
            var examAttemptId = examAttempt.Id;
            // Null when no MCQExam row matches the attempt's ExamId.
            lastExamName = dbContext.MCQExam.Where(m => m.Id == examAttempt.ExamId).Select(m => m.ExamName).FirstOrDefault();
            var questions = dbContext.ExamAttemptQuestions.Where(q => q.ExamAttemptId == examAttemptId).ToList();
            int totalQuestions = questions.Count;
            // A question counts as attempted when MarksObtained is set and as correct when it is
            // above zero. For example, 10 questions, 8 with marks and 5 of those above zero give 8
            // attempted, 5 correct, 3 incorrect and 2 skipped.
            int attemptedCount = questions.Count(q => q.MarksObtained != null);
            int correctCount = questions.Count(q => q.MarksObtained > 0);
            // A zero or negative MarksObtained therefore counts as incorrect, not skipped.
            int incorrectCount = attemptedCount - correctCount;
            int skippedCount = totalQuestions - attemptedCount;
            TotalQuestions = totalQuestions;
            AttemptedQuestions = attemptedCount;
            CorrectAnswers = correctCount;
            InCorrectAnswers = incorrectCount;
            UnattemptedQuestions = skippedCount;
        }
        else
        {
            // Zeroing every tally here is what makes GetTitleOnExamReport show its prompt.
            TotalQuestions = 0;
            AttemptedQuestions = 0;
            CorrectAnswers = 0;
            InCorrectAnswers = 0;
            UnattemptedQuestions = 0;
        }
    }
    private void OnStartTrial()
    {
        // Sends the user to the product listing page.
        NavigationManager.NavigateTo(ClientPaths.ProductsListingPage);
    }

    /// <summary>
    /// Builds seven local-date labels and one bar dataset per distinct product; each dataset holds
    /// that product's minutes for each day. Results are stored in chartDatasets and chartDates and
    /// also returned.
    /// </summary>
    public (List<string> dates, List<IDataset<int>> datasets) CreateDataSetsPerBar(List<DailyProductConsumption> consumptions, ClientAppDbContext dbContext)
    {
        // Define the start and end dates for the last 7 days
        var endDate = DateTime.Now.Date;
        // Six days back plus today makes seven days, matching the seven-step loop below.
        var startDate = endDate.AddDays(-6);

        // Step 1: Generate a list of dates (labels for the X-axis)
        List<string> dates = new List<string>();

        // Step 2: Track the watch time per product and date
        var uniqueProductIds = consumptions.Select(c => c.ProductId).Distinct().ToList();
        
        // Dictionary to hold video consumption data (in minutes)
        Dictionary<int, List<int>> videoConsumptionDictionary = uniqueProductIds.ToDictionary(
            productId => productId,
            productId => new List<int>()
        );

        // Values are appended in day order, so index i of every product list is the day startDate
        // plus i. Each list ends with exactly seven entries; a day with no rows adds 0 from an
        // empty Sum.
        for (int i = 0; i < 7; i++)
        {
            var currentDate = startDate.AddDays(i);
            // The "dd MMM" format gives a two-digit day and the abbreviated month name of the
            // current culture.
            var thebar = currentDate.ToString("dd MMM");
            dates.Add(thebar);

            // Fill the video consumption dictionary for each product (watch time in minutes)
            foreach (var productId in uniqueProductIds)
            {
                // Get the consumption data for the given product and date
                var consumption = consumptions
                    .Where(c => c.ProductId == productId && c.Date.Date == currentDate)
                    .Sum(c => c.TotalWatchDurationInMinutes); // Default to 0 if no data for the day

                // Add the consumption value to the list for the current product
                videoConsumptionDictionary[productId].Add(consumption);
            }
        }

        // Step 3: Create one watch time dataset per product for the chart
        List<IDataset<int>> datasets = new List<IDataset<int>>();

        // One name lookup per product. Label is null when no EvtaBexs row has that ProductId.
        foreach (var productId in uniqueProductIds)
        {
            // Fetch the product name using ProductId from the database
            var productName = dbContext.EvtaBexs
                .Where(p => p.ProductId == productId)
                .Select(p => p.ProductTitle)
                .FirstOrDefault(); // Using Queryable.FirstOrDefault for EF Core

            // Add video watch time dataset (in minutes)
            var random = new Random();
            // A new Random per product; each channel falls in 128 to 254, since the upper bound is
            // exclusive, which gives light colors that change on every call.
            string color = $"rgb({random.Next(128, 255)}, {random.Next(128, 255)}, {random.Next(128, 255)})";
            // The dataset wraps the product's seven-value list built above.
            var videoWatchTimeDataset = new BitChartBarDataset<int>(
                videoConsumptionDictionary[productId])
            {
                Label = productName,
                BackgroundColor = color
            };
            datasets.Add(videoWatchTimeDataset);
        }

        // Kept in fields so the page can read them without the return value.
        this.chartDatasets = datasets;
        this.chartDates = dates;

        return (dates, datasets);
    }

    /// <summary>
    /// Aggregates the weekly log table into one row per product and calendar day. The
    /// UTC-now-minus-seven-days filter is a rolling window, not whole days. Seconds are summed per
    /// group, divided by 60 and rounded with Math.Round's default to-even rule, e.g. 90 s gives 2
    /// minutes and 150 s also gives 2.
    /// </summary>
    private async Task GetProductConsumptionsFromDb()
    {
        // Set the date range for the last 7 days
        var startDate = DateTimeOffset.UtcNow.AddDays(-7);
        // Convert.ToInt32 yields 0 when the storage key is missing, which matches no user's rows
        // unless a row has UserId 0.
        var userId = Convert.ToInt32(await StorageService.GetItem("UserId"));

        var rioDb = await AppDbContextFactory.CreateDbContextAsync();

        // Fetch usage data from the weekly analytics log table
        var dailyConsumption = rioDb.RioAnalyticsLogforweek21
    .Where(x => x.UserId == userId && x.StartedAt >= startDate)
    .AsEnumerable()  // Switch to client-side evaluation for grouping
    .GroupBy(x => new { x.UserId, x.ProductId, Date = x.StartedAt.Date })  // Group by UserId, ProductId, and Date
    .Select(g => new DailyProductConsumption
    {
        UserId = g.Key.UserId,
        ProductId = g.Key.ProductId,
        Date = g.Key.Date,
        TotalWatchDurationInMinutes = (int)Math.Round(g.Sum(x => x.WatchDurationInSeconds) / 60.0)
    })
    .OrderBy(x => x.Date)  // Order by Date
    .ToList();  // Convert results to a list


        // Replaces the list that CreateDataSetsPerBar reads.
        productConsumptions = dailyConsumption;
    }
    /// <summary>
    /// Returns the cached color if there is one; otherwise it derives a hue from a Random seeded
    /// with the product id and caches the result.
    /// </summary>
    string GetProductColor(int productId)
    {
        // Check if the product already has a color assigned
        if (productColors.ContainsKey(productId))
        {
            // Cache hit, so a product keeps the color chosen on its first request.
            return productColors[productId];
        }

        // Generate a random color if not already assigned
        Random random = new Random(productId); // Use productId as seed to keep color consistent
        // Hue 0 to 359 with fixed saturation and lightness; for the same id the seeded generator
        // yields the same hue within this runtime.
        string randomColor = $"hsl({random.Next(0, 360)}, 70%, 50%)"; // Random HSL color

        // Store the color for future use
        productColors[productId] = randomColor;

        return randomColor;
    }

    /// <summary>
    /// Requests per-day usage from the API and mirrors it into the local date-range table that
    /// GetBarChartReport reads. Any exception is caught and ignored, which leaves the table as it
    /// was.
    /// </summary>
    async Task GetUsageAnalyticsFromApiAndStore()
    {
        try
        {
            // Set the date range from the last 7 days to today
            var startDate = DateTimeOffset.UtcNow.Date.AddDays(-6);
            // Midnight UTC six days ago through midnight tomorrow, which spans seven UTC calendar
            // days.
            var endDate = DateTimeOffset.UtcNow.Date.AddDays(1);

            var request = new ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto()
            {
                EqualityFilter = new()
                {
                    StartDate = startDate,
                    EndDate = endDate
                }
            };

            var usageResponse = await userWiseDailyContentUsage.List(request);

            // The context is disposed when the method exits.
            await using var dbContext = await AppDbContextFactory.CreateDbContextAsync();
            // The table is cleared and refilled only when at least one entity came back; a null or
            // empty response leaves the old rows in place.
            if (usageResponse?.Entities is not null && usageResponse.Entities.Any() && usageResponse.Entities.Count > 0)
            {
                // Removes every row in the table, not just this user's, and saves before the
                // inserts below.
                dbContext.RioAnalyticsLogfordaterange21.RemoveRange(dbContext.RioAnalyticsLogfordaterange21);  //Clear All old data for fresh records
                await dbContext.SaveChangesAsync();

                // Null numeric fields from the API become 0, and the API's Id is kept in apiID.
                List<ObroZa.Shared.Dtos.Content.EntityUsageResponse> entityUsageResponses = usageResponse.Entities.Select(apiEntity => new ObroZa.Shared.Dtos.Content.EntityUsageResponse
                {
                    UsageDate = apiEntity.UsageDate,
                    UsageDay = apiEntity.UsageDay ?? 0,
                    ContentId = apiEntity.ContentId ?? 0,
                    ProductId = apiEntity.ProductId ?? 0,
                    ActivationId = apiEntity.ActivationId ?? 0,
                    Opens = apiEntity.Opens ?? 0,
                    WatchTime = apiEntity.WatchTime ?? 0,
                    TenantId = apiEntity.TenantId ?? 0,
                    apiID = apiEntity.Id,
                    UserId = apiEntity.UserId ?? 0
                }).ToList();

                await dbContext.RioAnalyticsLogfordaterange21.AddRangeAsync(entityUsageResponses);
                // The inserts are saved separately from the delete, so a failure here can leave
                // the table empty.
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows the "give an exam" prompt only when all four tallies are zero, i.e. when there is no
    /// submitted attempt or the attempt has no question rows.
    /// </summary>
    void GetTitleOnExamReport()
    {
        if (AttemptedQuestions == 0 && CorrectAnswers == 0 && InCorrectAnswers == 0 && UnattemptedQuestions == 0)
        {
            examReportTitle = ObroZa.Shared.Resources.AppStrings.GiveExamToViewReport;
        }
        else
        {
            examReportTitle = "";
        }
    }
    /// <summary>
    /// Builds a pie chart with one dataset whose three values line up with the three labels.
    /// </summary>
    private void CreatePieChartConfig()
    {
        this.TheLatestTotalReport = new BitChartPieConfig(true)
        {
            Options = new() { Responsive = true, Title = new() { Display = true, Text = examReportTitle } }
        };

        this.TheLatestTotalReport.Data.Labels.AddRange(new[]
        {
            ObroZa.Shared.Resources.AppStrings.CorrectAnswers,
            ObroZa.Shared.Resources.AppStrings.IncorrectAnswers,
            ObroZa.Shared.Resources.AppStrings.UnattemptedQuestions
        });

        // The value order must match the label order above: correct, incorrect, unattempted.
        var examReport = new BitChartPieDataset<int>(new[] { CorrectAnswers, InCorrectAnswers, UnattemptedQuestions })
        {
            // Takes the first five palette colors with alpha 220; the three slices get entries 0
            // to 2 of that array.
            BackgroundColor = BitChartDemoColors.All.Take(5).Select(c => BitChartColorUtil.FromDrawingColor(Color.FromArgb(220, c))).ToArray()
        };

        this.TheLatestTotalReport.Data.Datasets.Add(examReport);
    }

    /// <summary>
    /// Reads the stored usage rows for the user within the last seven days and sums watch minutes
    /// per product and day. It places them into seven-slot arrays by day offset and builds a
    /// stacked bar chart with one dataset per product. Any exception is caught and ignored, which
    /// leaves barChartConfig as it was.
    /// </summary>
    async Task GetBarChartReport()
    {
        try
        {
            // A rolling window ending now; rows from the start of the seventh day back can pass
            // this filter and are dropped by the index check below.
            var startDate = DateTimeOffset.UtcNow.AddDays(-7);
            var endDate = DateTimeOffset.UtcNow;
            var userId = Convert.ToInt32(await StorageService.GetItem("UserId"));

            var dbContext = await AppDbContextFactory.CreateDbContextAsync();

            // Watch time per day and product, in minutes
            var dailyUsage = dbContext.RioAnalyticsLogfordaterange21
                .Where(x => x.UserId == userId && x.UsageDate >= startDate && x.UsageDate <= endDate)
                .AsEnumerable()
                .GroupBy(x => new { Date = x.UsageDate!.Value.Date, x.ProductId })
                .Select(g => new
                {
                    g.Key.Date,
                    g.Key.ProductId,
                    TotalWatchTime = (int)Math.Round(g.Sum(x => x.WatchTime ?? 0) / 60.0)
                })
                .OrderBy(x => x.Date)
                .ToList();

            // Generate labels for the last seven days
            List<string> label = new();
            // Maps each product id to seven zero-filled daily values, created on that product's
            // first row.
            var consumptionDictionary = new Dictionary<int, List<double>>();
            for (int i = 0; i < CountDays; i++)
            {
                // Labels run from six days ago through today in local time, matching dayIndex 0 to
                // 6.
                var date = DateTime.Now;
                date = date.AddDays(-(6 - i));
                var thebar = date.ToString("dd MMM");
                label.Add(thebar);
            }

            foreach (var usage in dailyUsage)
            {
                // The offset in whole days from local midnight six days ago; e.g. a usage two days
                // before today gives 4.
                int dayIndex = (usage.Date - DateTime.Now.AddDays(-6).Date).Days;
                // Out-of-range rows are skipped; e.g. a row from seven days ago gives -1.
                if (dayIndex < 0 || dayIndex >= CountDays)
                {
                    continue;
                }
                if (!consumptionDictionary.ContainsKey(usage.ProductId!.Value))
                {
                    consumptionDictionary[usage.ProductId.Value] = new List<double>(new double[CountDays]);
                }
                // Adds rather than assigns, so several rows for the same product and day would
                // accumulate.
                consumptionDictionary[usage.ProductId.Value][dayIndex] += usage.TotalWatchTime;
            }

            // Stacked horizontal bar chart of watch time per product
            this.barChartConfig = new BitChartBarConfig(false)
            {
                Options = new()
                {
                    Responsive = true,
                    Title = new() { Display = true, Text = ObroZa.Shared.Resources.AppStrings.TimeSpentInMinutes },
                    Tooltips = new() { Mode = BitChartInteractionMode.Index, Intersect = false },
                    Scales = new()
                    {
                        XAxes = new()
                    {
                        new BitChartBarCategoryAxis { Stacked = true, GridLines = new() { Color = "rgba(0, 0, 0, 0)" } }
                    },
                        YAxes = new()
                    {
                        new BitChartBarLinearCartesianAxis { Stacked = true, GridLines = new() { Color = "rgba(0, 0, 0, 0)" } }
                    }
                    }
                }
            };
            // One dataset per product in dictionary order; the title lookup yields a null label
            // when no EvtaBexs row has that id.
            foreach (var product in consumptionDictionary)
            {
                var productName = dbContext.EvtaBexs
                    .Where(p => p.ProductId == product.Key)
                    .Select(p => p.ProductTitle)
                    .FirstOrDefault();
                // Uses the cached, seed-derived color, so a product keeps its color from one load
                // to the next.
                var color = GetProductColor(product.Key);
                this.barChartConfig.Data.Datasets.Add(new BitChartBarDataset<double>(product.Value)
                {
                    Label = productName,
                    BackgroundColor = color
                });
            }

            // Add labels
            this.barChartConfig.Data.Labels.AddRange(label);
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Fixed seven-color palette, read through All.
    /// </summary>
    public static class BitChartDemoColors
    {
        /// <summary>
        /// Static fields initialize in textual order, and this one comes before the colors; the
        /// Lazy defers building the array until All is first read, when the colors are already set.
        /// </summary>
        static readonly Lazy<IReadOnlyList<Color>> _all = new(() => new[] { Red, Orange, Yellow, Green, Blue, Purple, Grey });

        public static IReadOnlyList<Color> All => _all.Value;

        /// <summary>
        /// Colors are fully opaque; CreatePieChartConfig rebuilds them with alpha 220.
        /// </summary>
        public static readonly Color Red = Color.FromArgb(255, 99, 132);
        public static readonly Color Orange = Color.FromArgb(255, 159, 64);
        public static readonly Color Yellow = Color.FromArgb(255, 205, 86);
        public static readonly Color Green = Color.FromArgb(75, 192, 192);
        public static readonly Color Blue = Color.FromArgb(54, 162, 235);
        public static readonly Color Purple = Color.FromArgb(153, 102, 255);
        public static readonly Color Grey = Color.FromArgb(201, 203, 207);
    }

    /// <summary>
    /// Helpers that produce random sample values, forward dates and a fixed list of seven labels.
    /// </summary>
    public static class BitChartDemoUtils
    {
        /// <summary>
        /// One shared Random; the public methods lock on it because Random is not thread-safe.
        /// </summary>
        public static readonly Random _rng = new();

        // Hardcoded labels for the last 7 days
        public static IReadOnlyList<string> Months { get; } = new ReadOnlyCollection<string>(
            new List<string>
            {
                "Oct 25",  // Day 1
                "Oct 26",  // Day 2
                "Oct 27",  // Day 3
                "Oct 28",  // Day 4
                "Oct 29",  // Day 5
                "Oct 30",  // Day 6
                "Oct 31"   // Day 7
            });

        /// <summary>
        /// Takes no lock itself; callers must hold the lock on _rng.
        /// </summary>
        static int Next(int min, int max) => _rng.Next(min, max);

        public static int RandomScalingFactor()
        {
            // A value from 0 to 99, since the upper bound is exclusive.
            lock (_rng) return Next(0, 100);
        }

        /// <summary>
        /// Fills the array eagerly under one lock; count 0 returns an empty array, and min greater
        /// than max makes Random.Next throw.
        /// </summary>
        public static IEnumerable<int> RandomScalingFactor(int count, int min = 0, int max = 100)
        {
            int[] result = new int[count];

            lock (_rng)
            {
                for (int i = 0; i < count; ++i)
                {
                    result[i] = Next(min, max);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns count instants one day apart; the first is the current UTC time itself, with its
        /// time of day kept.
        /// </summary>
        public static IEnumerable<DateTime> GetNextDays(int count)
        {
            DateTime[] result = new DateTime[count];

            DateTime now = DateTime.UtcNow;
            for (int i = 0; i < result.Length; ++i)
            {
                result[i] = now.AddDays(i);
            }

            return result;
        }
    }
}
