/*
 * Saves an unfinished exam when its window closes. OnWindowClosed starts
 * SuspendExamOnWindowClosed, which pauses an attempt that isn't submitted, disposes the sections
 * view and records the time spent as the attempt's duration through a newly created database
 * context. A flag stops repeated close events from redoing this work, and any exception is
 * discarded.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Timers;
using Timer = System.Timers.Timer;
using ObroZa.Shared.Dtos.DrateTo;
using System.Runtime.CompilerServices;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    public partial class ExamPage : AppComponentBase
    {
        private async void SuspendExamOnWindowClosed()
        {
            try
            {
                if (isWindowCloseHandled)
                {
                    return;
                }
                // Pauses when there is no attempt or when the attempt's status is anything other
                // than Submitted.
                if (Attempts is null or { EStatus: not (int)ExamStatus.Submitted })
                {
                    await PauseExamAsync(true);
                }
                sectionsView?.Dispose();
                isWindowCloseHandled = true;

                // Update the exam attempt with exact duration
                var examDurationSeconds = CurrentMcqExam.DurationInSeconds;
                var remainingSeconds = header?.GetRemainingSeconds();
                // If header is null the remaining time is null and the result is null too;
                // Convert.ToInt32 then yields 0.
                var exactExamDuration = examDurationSeconds - remainingSeconds;

                // Time spent is the total minus the remaining time, for example 3600 - 600 = 3000
                // seconds.
                Attempts.DurationInSeconds = exactExamDuration;

                var dbContext = ExamDbContextFactory.CreateDbContext();
                dbContext?.Update(Attempts);
                dbContext?.SaveChanges();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts the suspension without waiting for it, because that method is async void.
        /// </summary>
        private void OnWindowClosed(object? sender, EventArgs e) => SuspendExamOnWindowClosed();
    }
}
