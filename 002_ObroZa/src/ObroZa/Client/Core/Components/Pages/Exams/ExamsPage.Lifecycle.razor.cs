/*
 * Runs at page start-up for a signed-in user: it loads that user's exams from a local exam
 * database, splits them into theory and other exams, and builds the items provider for the chosen
 * exam mode. An AttemptHandlers instance carries the page, access token and database context so it
 * can work on stored theory-exam attempts.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Text.Json;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamsPage
{
    protected override async Task OnInitializedAsync()
    {
        var attemptHandlers = new AttemptHandlers();
        attemptHandlers.Page = this;

        var authenticationState = await AuthenticationManager.GetAuthenticationStateAsync();

        if (authenticationState.User.IsAuthenticated())
        {
            ExamName = isTheoryExam ? Localizer[nameof(AppStrings.TheoryExam)] : Localizer[nameof(AppStrings.PracticalExam)];
            // The stored "UserId" is held in userId and used as the user filter for the exam
            // queries below.
            userId = Convert.ToInt32(await storageService.GetItem("UserId"));
            attemptHandlers.token = await authTokenProvider.GetAccessTokenAsync();
            var dbContext = await ExamDbContextFactory.CreateDbContextAsync();
            attemptHandlers.dbContext = dbContext;
            // If the user has no exams, both lists keep their earlier values, which may be null,
            // so the checks below test for null.
            if (dbContext.Exams.Any() && dbContext.Exams.Where(exam => exam.UserId == userId).Any())
            { 
                var exam = await dbContext.Exams.Where(exam => exam.UserId == userId).ToListAsync();
                _theoryExams = exam.OfType<TheoryExam>().ToList();
                // Except leaves only the non-theory exams.
                _exams=exam.Except(_theoryExams).ToList();
            }
            await ReloadDataAsync();
            // The theory branch also runs when isTheoryExam is false but no other exams exist.
            if (_exams != null && _exams.Count > 0 && isTheoryExam == false)
            { 
                CreateExamsItemsProvider();
            }
            else if (_theoryExams != null && _theoryExams.Count > 0)
            { 
                await UpdateExamStatus(_theoryExams.ToArray());
                CreateTheoryExamsItemsProvider();
                // AsEnumerable moves filtering into memory, so every stored attempt is read before
                // HasAttemptForTheoryExam is applied.
                var examAttempt = dbContext.ExamAttempts.AsEnumerable().Where(attemptHandlers.HasAttemptForTheoryExam).ToList();
                if (examAttempt.Count > 0)
                { 
                    examAttempt.ForEach(attemptHandlers.StartUpdateAttemptAsync);
                }
            }
            await InitializeAsync();
        }
    }
}
