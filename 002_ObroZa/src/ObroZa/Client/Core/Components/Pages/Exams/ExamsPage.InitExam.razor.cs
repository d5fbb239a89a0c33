/*
 * Resumes a theory exam by finding the user's in-progress attempt in the local exam database and
 * opening it, or showing the page's dialog if none exists.
 */
using Downloader;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using System.Net.Http.Json;
using System.Text.Json;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamsPage
{
    private async Task InitExamAsync(TheoryExam theoryExam)
    {
        var examDbContext = await ExamDbContextFactory.CreateDbContextAsync();
        // Only attempts matching this exam and user with InProgress status count.
        var hasExamAttempts = examDbContext.ExamAttempts.Any(i => i.ExamId == theoryExam.Id && i.UserId == theoryExam.UserId && i.EStatus == (int)ExamStatus.InProgress);

        if (hasExamAttempts)
        {
            var examAttempt = examDbContext.ExamAttempts.FirstOrDefault(i => i.ExamId == theoryExam.Id && i.UserId == theoryExam.UserId && i.EStatus == (int)ExamStatus.InProgress);
            // The null-forgiving operator relies on the Any check above using the same filter; the
            // bool renders as "True" in the route.
            NavigationManager.NavigateTo($"/exam/{theoryExam.Id}/{examAttempt!.Id}/{true}");
        }
        else
        {
            dialogMessage = AppStrings.Failed;
            dialogTitle = AppStrings.ExamNotFoundMessage;
            // Shows the dialog with the text set above.
            isDialogOpen = true;
        }
    }
}
