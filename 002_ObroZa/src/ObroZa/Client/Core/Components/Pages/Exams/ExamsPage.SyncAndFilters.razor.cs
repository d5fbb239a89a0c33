/*
 * Uploads a graded theory exam's answer sheet to the server and records the sync locally, reloads
 * data when filters change, and opens a designed exam attempt on the course page. Each handler
 * creates its own database context and reports results through the shared isDialogOpen,
 * dialogTitle and dialogMessage fields.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using System.Text.Json;
namespace ObroZa.Client.Core.Components.Pages.Exams;


[Authorize]
public partial class ExamsPage
{
    private async Task HandleUploadExamData(TheoryExam theoryExam)
    {
        ExamAppDbContext dbContext = await ExamDbContextFactory.CreateDbContextAsync();

        var token = await authTokenProvider.GetAccessTokenAsync();
        var existingExamAttempt = dbContext.ExamAttempts
            .Where(ea => ea.ExamId == theoryExam.Id && ea.UserId == userId)
            .ToList();

        // EntityId comes from the first of this user's attempts for the exam whose status is below
        // 4; with no such attempt it stays null.
        var uploadDataResult = await productService.UploadExamData<UploadStudentSheet>(new()
        {
            EntityId = existingExamAttempt?.FirstOrDefault(ea => ea.EStatus < 4)?.Id,
            Entity = new()
            {
                ActivationId = theoryExam.ActivationId,
                ContentId = theoryExam.ContentId,
                EStatus = (int)EStatus.Synced,
                StudentSheet = theoryExam.CheckedAnswerPaper
            }
        }, token);

        // A null result or a missing or zero EntityId ends the handler silently: nothing is saved
        // and no dialog opens.
        if (uploadDataResult is null || uploadDataResult.EntityId.GetValueOrDefault() == 0)
        {
            return;
        }
        theoryExam.ReortButtonVisibility = false;
        // Status is set after Update, but the context now tracks the entity, so SaveChangesAsync
        // still writes the new value.
        dbContext.Update(theoryExam);
        isDialogOpen = true;
        theoryExam.Status = EStatus.Synced.ToString();
        dialogMessage = AppStrings.ExamTotalSyncSuccess;
        dialogTitle = "Exam sync";
        _ = await dbContext.SaveChangesAsync();
        await InvokeAsync(StateHasChanged);
    }
    private async Task ApplyFilters()
    {
        await ReloadDataAsync();
    }
    private Task ApplyFiltersAsync() => ApplyFilters();
    private async Task MarkExamAsSeen(Exam exam)
    {
        ExamAppDbContext dbContext = await ExamDbContextFactory.CreateDbContextAsync();

        // Only Designed attempts of the exam's own user count; if several exist, the first one
        // returned is opened.
        bool any = dbContext.ExamAttempts.Any(ea => ea.ExamId == exam.Id && ea.UserId == exam.UserId && ea.EStatus == (int)EStatus.Designed);
        if (any)
        {
            var IdItem = dbContext.ExamAttempts.Where(ea => ea.ExamId == exam.Id && ea.UserId == exam.UserId && ea.EStatus == (int)EStatus.Designed).FirstOrDefault();

            NavigationManager.NavigateTo($"{Urls.CoursePage}/{exam.Id}/{IdItem.Id}/{false}");
        }
        else
        {
            dialogMessage = AppStrings.OpenExamAttemptsRecordingError;
            dialogTitle = "ObroZa";
            isDialogOpen = true;
        }
    }
}
