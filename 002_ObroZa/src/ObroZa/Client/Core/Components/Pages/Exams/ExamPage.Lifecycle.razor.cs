/*
 * Guards an exam page from start to exit. On initialization it hooks navigation and window-close
 * handling and checks authentication and readiness. It then starts a once-per-second
 * remote-control check, loads the exam data and an attempt, and marks the exam as running. The
 * navigation handler uses that running flag to ask for confirmation, then either pauses the exam
 * or cancels the navigation. After the first render it binds next and previous keys, shows the
 * current question and sets the footer buttons at either end. Status updates find a set in memory
 * and save it through a fresh database context.
 */
using System.Security.Claims;
using Bit.Butil;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using System.Threading.Tasks;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Resources;

namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize]
public partial class ExamPage : AppComponentBase
{
    #region On Initialized

    protected override async Task OnInitializedAsync()
    {
        // Both handlers are attached before the authentication check, so they stay registered even
        // when the method returns early for an unauthenticated user.
        subscription = NavigationManager.RegisterLocationChangingHandler(HandleLocationChangingAsync);

        windowEvents.WindowClosed += OnWindowClosed;

        var authState = await AuthenticationManager.GetAuthenticationStateAsync();

        if (authState.User.IsAuthenticated() is false)
        {
            return;
        }

        userId = Convert.ToInt32(await storage.GetItem(StorageKeys.UserId));

        var examReady = await CanSubmitAsync();

        if (examReady is false)
        {
            // The route template's placeholder is filled with this ExamId, and passing true forces
            // a full reload instead of continuing startup.
            NavigationManager.NavigateTo(AppRoutes.ExamPage.Replace("{ExamId:int}", ExamId.ToString()), true);
            return;
        }

        remoteCheckTimer = new Timer(CheckIsRemoteControlled, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));

        PublishSuspendState(true);

        await LoadExamData();
        await AssignAttempt();

        // This is set only after data and attempt are loaded, so until then
        // HandleLocationChangingAsync lets navigation through without asking.
        isExamRunning = true;

        await browserWindow.AddBeforeUnload();
        await base.OnInitializedAsync();
    }

    private async ValueTask HandleLocationChangingAsync(LocationChangingContext context)
    {
        if (isExamRunning is false)
        {
            return;
        }

        var result = await ConfirmBox.Show(Localizer[AppStrings.LeavingExamMessage], Localizer[AppStrings.LeavingExamTitle]);

        if (result)
        {
            await PauseExamAsync(true);
        }
        else
        {
            context.PreventNavigation();
        }
    }

    #endregion

    #region On After First Render

    protected override async Task OnAfterFirstRenderAsync()
    {
        await keyListener.Add("NEXT_QUESTION_KEY", async () => await ShowNextQuestion(), ButilModifiers.None, true, true, false);
        await keyListener.Add("PREVIOUS_QUESTION_KEY", async () => await GoToPreviousQuestion(), ButilModifiers.None, true, true, false);

        await ApplyQuestionOperationAsync(currentIndex, "");

        sectionsView?.DisablePanel(1);

        if (footer is not null)
        {
            // On the first question the active and furthest section come from CurrentSet. A
            // one-question exam meets both checks and disables both buttons.
            if (currentIndex == 0)
            {
                activeSectionId = CurrentSet?.ExamSectionId;
                furthestSectionIndex = CurrentSet?.SectionIndex;

                footer.SetPrevButton(false);
            }

            if (currentIndex == TotalQuestions - 1)
            {
                footer.SetNextButton(false);
            }

            StateHasChanged();
        }

        await base.OnAfterFirstRenderAsync();
    }

    #endregion

    #region Update Exam Set


    private async Task UpdateExamSetOnExamStatus(int examSetId, QuestionAttemptStatus questionAttemptStatus)
    {
        // The in-memory set is changed first and then written through a short-lived context that
        // is disposed when the method ends.
        CurrentSet = ExamSets.Find(m => m.ExamSetId == examSetId);
        CurrentSet!.AttemptedStatus = questionAttemptStatus;

        await using var context = await ExamDbContextFactory.CreateDbContextAsync();
        context.ExamSets.Update(CurrentSet);
        await context.SaveChangesAsync();
    }

    private Task SetQuestionStatusAsync(int examSetId, QuestionAttemptStatus questionAttemptStatus) => UpdateExamSetOnExamStatus(examSetId, questionAttemptStatus);

    #endregion
}
