using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Components.Pages.Players;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    [Authorize]
    public partial class ExamsPage : AppComponentBase
    {
        /// <summary>
        /// The exam contents LoadContents gathers, keyed by product id and title.
        /// </summary>
        private readonly Dictionary<Tuple<int, string>, List<RioContentDto>> contentsDict = new();

        /// <summary>
        /// Loads only contents of type 10 whose exam type is 1 or 2, scoped to this product and to
        /// the local user matched against userId.
        /// </summary>
        private async Task LoadContents(EvtaBexDto p)
        {
            await using var dbContext = await AppDbContextFactory.CreateDbContextAsync();
            // واکشی محتوا فقط برای این p
            var listContents = await dbContext.RioContents
                .Where(c => c.ProductId == p.ProductId
                         && c.LocalUserId == userId
                         && (int)c.EContentType == 10
                         && (c.ExamEExamType == 1
                          || c.ExamEExamType == 2))
                .ToListAsync();

            // Keys on the product's Id and title; Add throws if the same key is already present,
            // so each product is loaded at most once per dictionary lifetime.
            contentsDict.Add(new Tuple<int, string>(p.Id,p.ProductTitle), listContents);
        }
        private async Task UploadExam(TheoryExam theoryExam)
        {
            // Uses its own context from the factory, separate from the one LoadContents opens.
            var dbContext = await ExamDbContextFactory.CreateDbContextAsync();

            List<ExamAttemptsDto> ExamAttemptsDto= null;
            // ExamAttemptsDto stays null when the user has no attempt for this exam, which makes
            // EntityId below null as well.
            if (dbContext.ExamAttempts.Any(ea => ea.ExamId == theoryExam.Id && ea.UserId == theoryExam.UserId))
                ExamAttemptsDto = dbContext.ExamAttempts.Where(ea => ea.ExamId == theoryExam.Id && ea.UserId == theoryExam.UserId).ToList();

            // ساخت درخواست برای سرور
            var uploadRequest = new ObroZa.Shared.Dtos.DrateTo.UploadExamData<ObroZa.Shared.Dtos.DrateTo.UploadStudentSheet>
            {
                EntityId = ExamAttemptsDto?.Where(x => x.EStatus < 4).FirstOrDefault()?.Id,
                Entity = new ObroZa.Shared.Dtos.DrateTo.UploadStudentSheet
                {
                    ActivationId = theoryExam.ActivationId,
                    ContentId = theoryExam.ContentId,
                    EStatus = 1,
                    StudentSheet = null
                }
            };

            // ارسال داده‌ها به سرور
            var uploadResult = await productService.UploadExamData<ObroZa.Shared.Dtos.DrateTo.UploadStudentSheet>(uploadRequest,await authTokenProvider.GetAccessTokenAsync());

            // بررسی پاسخ سرور
            if ((uploadResult?.EntityId ?? 0) == 0)
            {
                // A missing result or an EntityId of 0 both count as failure.
                dialogMessage = "Upload failed.";
                dialogTitle = "Error";
                // Both branches set isDialogOpen to true, so the flag does not tell success from
                // failure.
                isDialogOpen = true;
            }
            else
            {
                // موفقیت‌آمیز
                dialogMessage = "Upload completed.";
                dialogTitle = "Success";
                isDialogOpen = true;
            }
            // ذخیره در SQLite
            theoryExam.ViewButtonVisibility = false;
            // The local file fields are reset and saved whether the upload succeeded or failed.
            theoryExam.DeleteButtonVisibility = false;
            theoryExam.ButtonName = AppStrings.pageExam_studentAddSheetStat;
            theoryExam.FileIcon = "bi bi-file-pdf text-warning";
            theoryExam.QuestionPaper = "";
            theoryExam.ModelAnswerPaper = "";
            theoryExam.FilePath = "";
            theoryExam.Status = "";
            // Update marks the whole entity as modified, so every column is written, not only the
            // ones cleared here.
            dbContext.Update(theoryExam);
            await dbContext.SaveChangesAsync();

            // InvokeAsync puts the re-render on the renderer's dispatcher so the dialog fields
            // show up after the awaits.
            await InvokeAsync(() => StateHasChanged());

        }
    }
}
