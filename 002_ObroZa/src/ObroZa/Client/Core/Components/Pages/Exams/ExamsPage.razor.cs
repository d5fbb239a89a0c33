/*
 * Authorized Blazor page, routed by a boolean flag, that lists regular and theory exams in two Bit
 * data grids. ReloadDataAsync rebuilds both items providers, whose callbacks forward each grid
 * request to ExamProvider or TheoryExamProvider, and then sets file icons on the static theory
 * exam list that every page instance shares. The filter setters start ApplyFiltersAsync without
 * awaiting it, LoadExamContentsAsync turns service failures into ContentManagementException, and
 * Dispose starts disposing both grids.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Exceptions;
using ObroZa.Client.Core.Components.Layout;
using Bit.BlazorUI;
using System.Web;
using Downloader;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Services.Contracts;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    [Authorize]
    [Route("/exams/{isTheoryExam:bool}")]
    public partial class ExamsPage : AppComponentBase
    {
        private bool isLoading;
        private BitDataGrid<Exam> examsGrid = default!;
        private BitDataGrid<TheoryExam> theoryExamsGrid = default!;
        private ConfirmMessageBox confirmMessageBox = default!;
        private BitDataGridItemsProvider<Exam> examsItemsProvider = default!;
        private BitDataGridItemsProvider<TheoryExam> theoryExamsItemsProvider = default!;
        private int userId;
        private bool isDialogOpen;
        private string dialogMessage = default!;
        private string dialogTitle = default!;

        /// <summary>
        /// These lists are static, so every instance of the page shares them; the icon changes made
        /// by AssignFileIcons are visible wherever _theoryExams is read.
        /// </summary>
        public static List<Exam> _exams = new();
        public static List<TheoryExam> _theoryExams = new();

        [AutoInject] private IAuthTokenProvider authTokenProvider = default!;
        /// <summary>
        /// Filled from the route segment; because of the :bool constraint, a segment such as "abc"
        /// does not match this route at all.
        /// </summary>
        [Parameter] public bool isTheoryExam { get; set; } = false;
        private ILogger<ExamsPage> logger = default!;
        /// <summary>
        /// Injection goes through this setter into the logger field, which LoadExamContentsAsync
        /// reads directly.
        /// </summary>
        [AutoInject] private ILogger<ExamsPage> Logger { get => logger; set => logger = value; }
        [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
        [AutoInject] public IDbContextFactory<ClientAppDbContext> AppDbContextFactory { get; set; } = default!;
        [AutoInject] private IProductService productService = default!;
        [AutoInject] private IStorageService storageService = default!;
        [AutoInject] private IFilePickerService filePickerService = default!;
        public LocalizedString ExamName { get; set; } = default!;

        protected override async Task OnInitAsync()
        {
            await base.OnInitAsync();
        }

        private async Task ReloadDataAsync()
        {
            CreateExamsItemsProvider();
            CreateTheoryExamsItemsProvider();
            await AssignFileIcons();
        }

        /// <summary>
        /// Gives each theory exam the file icon of its state, as ButtonDownload_Click and
        /// UploadExam pair them: a reviewed exam gets the document icon, one whose sheet was
        /// cleared the PDF icon; any other keeps its own.
        /// </summary>
        private Task AssignFileIcons()
        {
            foreach (var theoryExam in _theoryExams)
            {
                // Status is compared with the enum member's name as text, so only an exact match
                // counts; a null Status matches neither branch, and its icon stays unchanged.
                if (theoryExam.Status == EStatus.Done.ToString())
                    theoryExam.FileIcon = "fa fa-file-alt";
                else if (theoryExam.Status == string.Empty)
                    theoryExam.FileIcon = "bi bi-file-pdf text-warning";
            }
            // The work is synchronous, so a completed task is returned to fit the awaited call in
            // ReloadDataAsync.
            return Task.CompletedTask;
        }

        void CreateExamsItemsProvider()
        {
            examsItemsProvider = new BitDataGridItemsProvider<Exam>(async req =>
            {
                return await ExamProvider(req);
            });
        }

        void CreateTheoryExamsItemsProvider()
        {
            theoryExamsItemsProvider = new BitDataGridItemsProvider<TheoryExam>(async req =>
            {
                return await TheoryExamProvider(req);
            });
        }

        private void NavigateToExam(Exam exam)
        {
            // forceLoad is false, so navigation stays within the client-side router; for example,
            // exam 7 goes to EXAM_DETAIL/7.
            NavigationManager.NavigateTo($"{RouteConstants.EXAM_DETAIL}/{exam.Id}", false);
        }
        /// <summary>
        /// Returns the service's dictionary as is, or null when the service returns null. A
        /// FormatException is rethrown as ContentManagementException with no logging and no inner
        /// exception; any other exception is logged with the device key and then wrapped, keeping
        /// the original as the inner exception.
        /// </summary>
        private async Task<Dictionary<Tuple<int, string>, List<RioContentDto>>?> LoadExamContentsAsync(string deviceKey)
        {
            try
            {
                var dtos = await productService.GetImgRioContentByDeviceKey(deviceKey);
                if (dtos != null)
                {
                    return dtos;
                }
                else
                {
                    return null;
                }
            }
            catch (FormatException)
            {
                throw new ContentManagementException($"فرمت DeviceKey نامعتبر است: {deviceKey}");
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "خطا در دریافت محتوای تصویر با DeviceKey {DeviceKey}", deviceKey);
                throw new ContentManagementException($"خطا در دریافت محتوای تصویر با DeviceKey {deviceKey}: {ex.Message}", ex);
            }
        }

        public override void Dispose()
        {
            if (examsGrid != null)
            {
                // The disposal task is discarded, so Dispose returns before the grid finishes
                // disposing, and any error from it is not observed here.
                _ = examsGrid.DisposeAsync();
            }
            if (theoryExamsGrid != null)
            {
                _ = theoryExamsGrid.DisposeAsync();
            }
        }

        private string? ExamFilter
        {
            get => examFilter;
            set
            {
                // The value is stored first, then ApplyFiltersAsync is started and its task
                // discarded, so the setter returns without waiting for filtering to finish.
                examFilter = value;
                _ = ApplyFiltersAsync();
            }
        }

        private string? DescriptionFilter
        {
            get => descriptionFilter;
            set
            {
                descriptionFilter = value;
                _ = ApplyFiltersAsync();
            }
        }
    }
}
