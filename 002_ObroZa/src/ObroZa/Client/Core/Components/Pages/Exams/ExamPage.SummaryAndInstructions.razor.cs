using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// Represents the Exam Page component in the ObroZa Client Core application.
/// </summary>
public partial class ExamPage
{
    /// <summary>
    /// Shows the exam summary on desktop, or reloads the exam page on other platforms.
    /// </summary>
    private async Task ShowExamSummaryAsync()
    {
        // Nothing to do for this result type

        if (CurrentMcqExam?.ResultType == 2)
            return;

        // Only Windows gets the dialog and notification; every other platform reloads the page.
        if (AppPlatform.IsWindows)
        {
            // Open the summary dialog

            SummaryTitle = LiteralLookup.juv(71753);
            BodyText = LiteralLookup.juv(72076);
            IsSummaryDialogOpen = true;

            // Notify the listeners about the exam attempt

            pubSub.Publish(LiteralLookup.juv(72043), new Dictionary<string, object>
            {
                { LiteralLookup.juv(72145), ExamId },
                { LiteralLookup.juv(72110), CurrentAttemptId },
                { LiteralLookup.juv(72095), false }
            });

            // Return so the desktop path never also navigates away.
            return;
        }

        // Refresh the exam page

        NavigationManager.NavigateTo($"{LiteralLookup.juv(73392)}{ExamId}{LiteralLookup.juv(73401)}{CurrentAttemptId}{LiteralLookup.juv(73401)}{false}", true);
    }

    /// <summary>
    /// Shows the instructions of a newly entered section and pauses the timers meanwhile.
    /// </summary>
    private async Task ShowSectionInstructionsAsync()
    {
        // Instructions are shown only for an exam with sections; otherwise the timers keep running.
        if (!HasSections)
            return;

        // Skip when the section is unchanged or has already been worked on

        if (CurrentSet?.ExamSectionId == activeSectionId ||
            ExamSets.First(MatchesCurrentSection).AttemptedStatus != QuestionAttemptStatus.NotModified)
            return;

        // Record the section before showing the dialog, so later calls for the same section return
        // early and the instructions appear once.
        activeSectionId = CurrentSet?.ExamSectionId;

        // Pause the timers while the instructions are shown

        header?.GetTimer?.Stop();
        // Both timers stay stopped until ResumeTimersAsync runs.
        sectionsView?.GetSectionTimer?.Stop();

        DialogMessage = LiteralLookup.juv(73520);
        DialogTitle = LiteralLookup.juv(73488);
        // Uses First, so this throws if no set matches the current section.
        StatusHtml = ExamSets.First(MatchesCurrentSectionId)?.ExamSection?.Instruction;

        IsConfirmDialogOpen = true;
    }

    /// <summary>
    /// Resumes the exam timer and, for the active section, the section timer.
    /// </summary>
    private async Task ResumeTimersAsync()
    {
        header?.GetTimer?.Start();

        // The section timer restarts only when the view's current section is still the one whose
        // instructions were shown; the exam timer restarts regardless.
        if (sectionsView?.GetCurrentSection() == activeSectionId)
            sectionsView?.GetSectionTimer?.Start();
    }

    private Task StartTimerAsync() => ResumeTimersAsync();
}
