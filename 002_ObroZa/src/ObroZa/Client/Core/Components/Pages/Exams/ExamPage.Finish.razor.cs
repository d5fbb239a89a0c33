/*
 * Ends an exam attempt by stopping the header timer, loading the user's in-progress attempt from
 * the exam database and copying its times, status, marks and answered questions into an Entity.
 * That entity is uploaded only if the user confirms exit, and upload failures are swallowed. The
 * content record in the client database then gets the attempt's end time as its played date.
 * Unless the exam is being suspended, a success or error dialog is shown. Last, the attempt itself
 * is saved.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{
    /// <summary>
    /// Finalizes the attempt only while isExamRunning is set; it is cleared at the end so a second
    /// call does nothing until the flag is raised again.
    /// </summary>
    private async Task UpdateDbContext()
    {
        if (!isExamRunning) return;
        if (header is not null)
        {
            var timer = header.GetTimer;
            if (timer is not null)
                timer.Stop();
        }

        // Runs before the attempt is read so that whatever it stores for the current question is
        // part of the loaded data.
        await ApplyQuestionOperationAsync(currentIndex, "");
        await using var dbContext = await ExamDbContextFactory.CreateDbContextAsync();
        // A null status counts as 0, and SingleOrDefault throws if more than one in-progress
        // attempt matches.
        var examEndResult = await dbContext.ExamAttempts.Include(e => e.ExamAttemptQuestions)
            .SingleOrDefaultAsync(e =>
                e.ExamId == ExamId &&
                e.UserId == userId &&
                (e.EStatus ?? 0) == (int)ExamStatus.InProgress);
        Attempts = examEndResult;
        // With no matching attempt it returns early, after the timer has stopped but with
        // isExamRunning still set.
        if (Attempts is null) return;
        var entity = new Entity();
        Attempts.EndedAt = DateTimeOffset.UtcNow;
        // The end time is sent as its string form.
        entity.EndedAt = $"{Attempts.EndedAt}";

        entity.StartedAt = Attempts.StartedAt;

        // Remaining time subtracted from the exam length, e.g. 3600 - 600 = 3000 seconds; null when
        // there is no header.
        Attempts.DurationInSeconds = CurrentMcqExam.DurationInSeconds - header?.GetRemainingSeconds();
        entity.DurationInSeconds = Convert.ToInt32(Attempts.DurationInSeconds);
        entity.DurationRemainedInSeconds = Attempts.DurationRemainedInSeconds = header?.GetRemainingSeconds();

        // Out-of-range durations are clamped, e.g. 4000 against a 3600-second exam becomes 3600
        // with 0 remaining.
        if (entity.DurationInSeconds > CurrentMcqExam.DurationInSeconds || entity.DurationInSeconds < 0)
        {
            entity.DurationInSeconds = CurrentMcqExam.DurationInSeconds;
            entity.DurationRemainedInSeconds = 0;
        }

        // A suspended attempt keeps its stored status; otherwise it is marked Submitted.
        entity.EStatus = suspendExam ? Attempts.EStatus : (int)ExamStatus.Submitted;


        // Deferred query, so it is evaluated again for the sum, the count and the projection
        // below; only questions with a selected option count.
        var answered = Attempts.ExamAttemptQuestions.Where(aq => aq.SelectedOptions.HasValue);
        try
        {
            Attempts.MarksObtained = answered.Sum(e => e.MarksObtained);
            if (CurrentMcqExam.NegativeMarks.GetValueOrDefault() != 0)
            {
                // Answered questions scoring zero count as wrong, e.g. 14 marks, 3 wrong, negative
                // mark 1 gives 11.
                var wrongAnswers = answered.Count(aq => aq.MarksObtained == 0);
                Attempts.MarksObtained -= wrongAnswers * CurrentMcqExam.NegativeMarks;
            }

            entity.MarksObtained = $"{Attempts.MarksObtained}";
        }
        catch (Exception)
        {
            // ignored
        }

        try
        {
            entity.ExamAttemptQuestions = answered.Select(aq => new ExamAttemptQuestion
            {
                Id = aq.Id,
                MarksObtained = aq.MarksObtained is null ? null : $"{aq.MarksObtained}",
                SelectedOptions = aq.SelectedOptions,
                Comment = aq.Comment,
                EStatus = aq.EStatus,
                ExamAttemptSectionId = aq.ExamAttemptSectionId,
                TenantId = aq.TenantId,
                TimeTakenInSeconds = (long)aq.TimeTakenInSeconds.GetValueOrDefault()
            }).ToList();
        }
        catch (Exception)
        {
            //ignored
        }

        var uploaded = false;
        // Upload is tried only when the user confirms; otherwise uploaded stays false.
        if (await ConfirmExitAsync())
        {
            try
            {
                await productService.UploadExamData(new UploadExamData<Entity>
                {
                    EntityId = CurrentAttemptId,
                    Entity = entity,
                }, await tokenProvider.GetAccessTokenAsync());
                uploaded = true;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        var _dbContext = await ClientDbContextFactory.CreateDbContextAsync();


        // The content record is matched by the attempt's content id, the local user and the
        // product.
        var dbContent = _dbContext.RioContents.FirstOrDefault(x =>
            x.Id == Attempts.ContentId && x.LocalUserId == userId && x.ProductId == Attempts.ProductId);
        if (dbContent is not null)
        {
            dbContent.ExamPlayedDate = Attempts.EndedAt.GetValueOrDefault();
            _dbContext.Update(dbContent);
            _dbContext.SaveChanges();
        }

        // The result dialog is shown only for a real submit, and its colour follows the upload
        // outcome.
        if (!suspendExam)
        {
            isExamRunning = false;
            Attempts.EStatus = (int)ExamStatus.Submitted;
            DialogMessage = LiteralLookup.juv(73197);
            if (uploaded)
            {

                DialogTitle = BitColor.Success.ToString();
                StatusHtml = "Success. Exam Upload to Server";
            }
            else
            {
                StatusHtml = $"Error. Exam Upload to Server";
                DialogTitle = BitColor.Error.ToString();
            }


            IsConfirmDialogOpen = true;
        }

        // Reset so that the next finish submits unless a suspension is requested again.
        suspendExam = false;

        dbContext.Update(Attempts);
        dbContext.SaveChanges();
        isExamRunning = false;
    }

    /// <summary>
    /// Finishing the exam runs the same finalization path.
    /// </summary>
    private Task FinishExamAsync() => UpdateDbContext();
}
