/*
 * Drives question and section navigation on the exam page and routes dialog confirmations.
 * ShowQuestion takes a one-based number, applies that question through
 * ApplyQuestionOperationAsync, then resets the footer's Previous and Next buttons from the
 * navigation restrictions and re-renders. The other navigation methods funnel into it or into the
 * sections view.
 */
namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{
    private async Task OnDialogConfirm()
    {
        var dialogId = dialog?.Id;

        // Two dialog ids both lead to resetting answers and a third leads to export; any other id
        // does nothing.
        if (dialogId == LiteralLookup.juv(81383) || dialogId == LiteralLookup.juv(81248))
        {
            await ResetAnswersAsync();
        }
        else if (dialogId == LiteralLookup.juv(78523))
        {
            await ExportResultsAsync();
        }
    }

    private async Task ShowNextQuestion()
    {
        // Does nothing on the last question, so the zero-based index never passes TotalQuestions -
        // 1.
        if (currentIndex >= TotalQuestions - 1) return;

        await ApplyQuestionOperationAsync(currentIndex + 1, LiteralLookup.juv(78729));
    }

    public async Task ShowQuestion(int questionIndex)
    {
        footer?.SetNextButton(true);
        footer!.SetPrevButton(true);

        // Converts the one-based number to zero-based, so ShowQuestion(1) targets index 0.
        // Out-of-range numbers skip the operation but still refresh the buttons and re-render.
        questionIndex--;

        if (questionIndex >= 0 && questionIndex < TotalQuestions)
        {
            await ApplyQuestionOperationAsync(questionIndex, "");
        }

        // With sections whose navigation is restricted and free question navigation, the earliest
        // reachable section only moves forward, and Previous stays off for earlier sections or the
        // first question of that section.
        if (HasSections && IsSectionNavigationRestricted && IsQuestionNavigationRestricted is false)
        {
            // furthestSectionIndex only grows, so sections already left behind stay out of reach
            // of Previous.
            if (CurrentSet.SectionIndex > furthestSectionIndex)
            {
                furthestSectionIndex = CurrentSet.SectionIndex;
            }

            if (CurrentSet.SectionIndex < furthestSectionIndex
                  || ExamSets.Where(s => s.SectionIndex == furthestSectionIndex).Min(s => s.QuestionIndex) == questionIndex)
            {
                footer.SetPrevButton(false);
            }
            else
            {
                footer.SetPrevButton(true);
            }
        }
        else if (IsQuestionNavigationRestricted)
        {
            footer.SetPrevButton(false);
        }

        if (questionIndex == TotalQuestions - 1)
        {
            footer.SetNextButton(false);
        }

        // Checks currentIndex, not the requested index.
        if (currentIndex == 0)
        {
            footer.SetPrevButton(false);
        }

        // InvokeAsync runs the re-render on the component's dispatcher.
        await InvokeAsync(() =>
        {
            StateHasChanged();
        });
    }

    private Task NavigateToQuestionAsync(int questionIndex) => ShowQuestion(questionIndex);

    private async Task ShowUpperSections()
    {
        await sectionsView!.GoToQuestionClick(currentIndex);
    }

    private async Task ShowDownSections()
    {
        // With currentIndex zero-based, currentIndex + 1 is the current question's one-based
        // number, so this passes one above it and ShowUpperSections one below.
        await sectionsView!.GoToQuestionClick(currentIndex + 2);
    }

    private static async Task WaitShortly()
    {
        await Task.Delay(100);
    }

    private async Task PauseExam()
    {
        await PauseExamAsync(false);
    }
}
