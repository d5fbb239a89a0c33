/*
 * Opens an exam item from the course page, reusing an exam and attempts cached in a local EF Core
 * database and otherwise fetching them through productService. A freshly fetched exam replaces the
 * cached rows tied to it (its questions' options, questions, sections, then the exam row) before
 * the new exam is added. The current user's attempts are read locally, or, when CheckAccessAsync2
 * passes, fetched from the server and mirrored locally. An attempt with EStatus 8 leads to
 * navigation unless ResultType is 2; otherwise a dialog opens.
 */
using System.Threading.Channels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
namespace ObroZa.Client.Core.Components.Pages;


[Authorize]
public partial class CoursePage : AppComponentBase, IDisposable
{
    private async Task OpenExamAsync(RioContentDto content)
    {
        var dbContext = await ExamDbContextFactory.CreateDbContextAsync();

        MCQExamDto currentExam;
        if (dbContext.MCQExam.Where(e => e.Id == content.ExamId).Any())
        {
            currentExam = dbContext.MCQExam.Single(e => e.Id == content.ExamId);
        }
        else
        {
            currentExam = await productService.GetExamAsync(content.ExamS3FilePath);

            var questionIds = currentExam.Questions.Select(q => q.QuestionId).ToList();
            if (questionIds.Any())
            {
                // RemoveRange only marks these options in the change tracker; whichever
                // SaveChangesAsync runs next commits their deletion.
                var options = dbContext.QuestionOptions.Where(o => questionIds.Contains(o.QuestionId)).ToList();
                if (options.Any())
                    dbContext.QuestionOptions.RemoveRange(options);
            }

            if (dbContext.Questions.Where(q => q.CourseId == currentExam.Id).Any())
            {
                // ExecuteDelete runs directly against the database, bypassing the change tracker.
                dbContext.Questions.Where(q => q.CourseId == currentExam.Id).ExecuteDelete();
                await dbContext.SaveChangesAsync();
            }

            if (dbContext.ExamSections.Where(s => s.ExamId == currentExam.Id).Any())
            {
                dbContext.ExamSections.Where(s => s.ExamId == currentExam.Id).ExecuteDelete();
                await dbContext.SaveChangesAsync();
            }

            if (dbContext.MCQExam.Any(e => e.Id == currentExam.Id))
            {
                await dbContext.MCQExam.Where(e => e.Id == currentExam.Id).ExecuteDeleteAsync();
                await dbContext.SaveChangesAsync();
            }

            // The old exam row was deleted first so that adding an exam with the same Id does not
            // hit an existing key.
            await dbContext.MCQExam.AddAsync(currentExam);
            await dbContext.SaveChangesAsync();
        }

        var examAttempts = new List<ExamAttemptsDto>();
        // Convert.ToInt32 throws if userId is not a numeric string.
        if (dbContext.ExamAttempts.Where(ea => ea.ExamId == content.ExamId && ea.UserId == Convert.ToInt32(userId)).Any())
        {
            examAttempts = dbContext.ExamAttempts.Where(ea => ea.ExamId == content.ExamId && ea.UserId == Convert.ToInt32(userId)).ToList();
        }
        else if (await CheckAccessAsync2())
        {
            var token = await authTokenProvider.GetAccessTokenAsync();
            var attemptList = await productService.AddExamResponse(Product.Id, Convert.ToInt32(content.Id), token);
            examAttempts = attemptList.ExamAttempts;

            // Every local attempt for this exam and user is replaced by the server list.
            var localAttempts = dbContext.ExamAttempts.AsEnumerable()
                .Where(ea => ea.ExamId == content.ExamId && ea.UserId == Convert.ToInt32(userId))
                .ToList();
            if (localAttempts.Any())
            {
                dbContext.RemoveRange(localAttempts);
                await dbContext.SaveChangesAsync();
            }

            await dbContext.AddRangeAsync(examAttempts);
            await dbContext.SaveChangesAsync();
        }

        if (examAttempts.Where(ea => ea.EStatus == 8).Any() && currentExam?.ResultType != 2)
        {
            // Ordering by EndedAt descending picks the latest attempt with EStatus 8, whose Id
            // goes into the route.
            var lastAttemptId = examAttempts
                .Where(ea => ea.EStatus == 8)
                .OrderByDescending(ea => ea.EndedAt)
                .First().Id;

            // Passing true forces a full page load.
            NavigationManager.NavigateTo(
                $"{StringTable.Get(48165)}{content.ExamId}{StringTable.Get(48156)}{lastAttemptId}{StringTable.Get(48156)}{false}",
                true);
            return;
        }

        // Also reached when CheckAccessAsync2 failed and no attempts were loaded.
        dialogTitle = StringTable.Get(48523);
        dialogContent = StringTable.Get(48631);
        isDialogOpen = true;
    }
}
