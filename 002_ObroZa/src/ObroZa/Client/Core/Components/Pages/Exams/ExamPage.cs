/*
 * Starts or resumes a student's exam attempt in the database and checks whether the device is
 * online. AssignAttempt resumes an in-progress attempt for the current ExamId and userId if there
 * is one. Otherwise it marks the first unsubmitted attempt as in progress, stamps its start time,
 * deletes that user's ExamSets rows for the exam and saves, then sets CurrentAttemptId.
 */
using Microsoft.EntityFrameworkCore;

using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{
    #region [ Student Exam Logic ]
    #region [ Start Assigning their Attempt in the database ]
    public async Task AssignAttempt()
    {
        // Each call creates and disposes its own context, so no tracked entities carry over
        // between calls.
        await using var _dbContext = await ExamDbContextFactory.CreateDbContextAsync();
        // Start Assigning their Attempt in the database
        var query = _dbContext.ExamAttempts
                            .Where(t => t.ExamId == ExamId && t.UserId == userId);

        // A null status counts as 0, and an attempt already in progress is loaded without any
        // change.
        if (query.Any(t => (t.EStatus ?? 0) == (int)ExamStatus.InProgress))
        {
            Attempts = await query
                            .Include(t => t.ExamAttemptQuestions)
                            .Include(t => t.ExamAttemptSection)
                            .FirstOrDefaultAsync(t => (t.EStatus ?? 0) == (int)ExamStatus.InProgress);
        }
        else
        {
            // Picks the first attempt whose status is not 8; if none exists, Attempts is null and
            // no attempt is started.
            var _attempte = await query
                            .Include(t => t.ExamAttemptQuestions)
                            .Include(t => t.ExamAttemptSection)
                            .FirstOrDefaultAsync(t => (t.EStatus ?? 0) != (int)ExamStatus.Submitted);
            Attempts = _attempte;
            if (Attempts is null)
            {
                CurrentAttemptId = 0;
                return;
            }
            Attempts.EStatus = (int)ExamStatus.InProgress;
            Attempts.StartedAt = DateTimeOffset.Now.ToString();

            if (_dbContext.ExamSets.Any(t => t.ExamId == ExamId && t.UserId == userId))
            {
                // ExecuteDeleteAsync runs against the database at once, apart from the later
                // SaveChangesAsync.
                await _dbContext.ExamSets
                    .Where(t => t.ExamId == ExamId && t.UserId == userId)
                    .ExecuteDeleteAsync();
            }

            _dbContext.Update(Attempts);
            await _dbContext.SaveChangesAsync();
        }

        // Convert.ToInt32 gives 0 if Attempts is null.
        CurrentAttemptId = Convert.ToInt32(Attempts?.Id);
    }
    #endregion [ Start Assigning their Attempt in the database ]

    private async Task<bool> HasInternetAccessAsync()
    {
        // The platform matching this looked-up literal uses Navigator.IsOnLine, and every other
        // platform uses deviceCoordinator.
        if (AppConstants.Platform.Equals(LiteralLookup.juv(79774)))
        {
            return await Navigator.IsOnLine();
        }
        return deviceCoordinator.HasInternetAccess();
    }
    #endregion [ Student Exam Logic ]
}
