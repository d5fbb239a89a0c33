using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// The exam page's actions that no other part defines: question moves, clearing answers, pausing,
/// the exit confirmation and the remote-control check.
/// </summary>
public partial class ExamPage
{
    /// <summary>
    /// Set by PauseExamAsync(true); UpdateDbContext then keeps the attempt's status instead of
    /// submitting it, and clears the flag.
    /// </summary>
    bool suspendExam;

    /// <summary>
    /// The footer passes no index (0); the move always goes to the question after the current one.
    /// </summary>
    private Task LoadNextQuestionAsync(int _ = 0) => ShowNextQuestion();

    private Task GoToPreviousQuestion() => ShowUpperSections();

    private Task SelectQuestionAsync(int questionIndex) => ShowQuestion(questionIndex);

    /// <summary>
    /// Goes to the first question of the section at sectionIndex (0-based, as ExamSetDto.SectionIndex).
    /// </summary>
    private async Task SelectSectionAsync(int sectionIndex)
    {
        var firstSet = ExamSets.Where(s => s.SectionIndex == sectionIndex).OrderBy(s => s.QuestionIndex).FirstOrDefault();
        if (firstSet is not null)
            await ShowQuestion(firstSet.QuestionIndexStartingWithOne);
    }

    /// <summary>
    /// Clears the saved answer of a question and marks it not attempted. questionIndex is 1-based,
    /// as ShowQuestion's; 0, which the footer passes, means the question on screen.
    /// </summary>
    private async Task ClearAnswerAsync(int questionIndex)
    {
        var examSet = questionIndex == 0 ? CurrentSet : ExamSets.Find(s => s.QuestionIndexStartingWithOne == questionIndex);
        if (examSet is null || examSet.ExamSetId == 0)
            return;

        await using var context = await ExamDbContextFactory.CreateDbContextAsync();
        var attemptQuestion = await context.ExamAttemptQuestions.FirstOrDefaultAsync(
            aq => aq.ExamAttemptId == CurrentAttemptId && aq.ExamQuestionQuestionId == examSet.QuestionId);
        if (attemptQuestion is not null)
        {
            attemptQuestion.MarksObtained = null;
            attemptQuestion.SelectedOptions = null;
            attemptQuestion.IsActive = 0;
            attemptQuestion.EStatus = 0;
        }
        examSet.AttemptedStatus = QuestionAttemptStatus.NotAttempted;
        context.ExamSets.Update(examSet);
        await context.SaveChangesAsync();

        // The question on screen also drops its selection, so moving on does not save it again.
        if (examSet.QuestionId == CurrentQuestion.QuestionId)
        {
            SelectedOptionId = 0;
            savedOptionId = 0;
        }
    }

    private async Task ResetAnswersAsync()
    {
        foreach (var examSet in ExamSets.ToList())
            await ClearAnswerAsync(examSet.QuestionIndexStartingWithOne);
    }

    private Task ExportResultsAsync() => UpdateDbContext();

    private Task ReloadExamAsync() => InvokeAsync(Refresh);

    /// <summary>
    /// Stops the exam and section timers. With suspend set, the attempt is also saved and uploaded
    /// as suspended: UpdateDbContext keeps its status instead of submitting it.
    /// </summary>
    private async Task PauseExamAsync(bool suspend)
    {
        header?.GetTimer?.Stop();
        sectionsView?.GetSectionTimer?.Stop();
        if (suspend)
        {
            suspendExam = true;
            await UpdateDbContext();
        }
    }

    /// <summary>
    /// Asks the user, in the leave-exam box, whether to go on; true when confirmed.
    /// </summary>
    private Task<bool> ConfirmExitAsync()
        => ConfirmBox.Show(Localizer[AppStrings.LeavingExamMessage], Localizer[AppStrings.LeavingExamTitle]);

    /// <summary>
    /// remoteCheckTimer's callback, run each second on a thread-pool thread: while the app runs in a
    /// virtual machine or remote session, the blocking notice dialog (IsBlockingNoticeOpen) is shown.
    /// </summary>
    private async void CheckIsRemoteControlled(object? state)
    {
        try
        {
            if (await deviceCoordinator.IsRunningOnVirtualEnvironment())
                await InvokeAsync(ShowBlockingNotice);
        }
        catch (Exception exp)
        {
            ExceptionHandler.Handle(exp);
        }
    }
}
