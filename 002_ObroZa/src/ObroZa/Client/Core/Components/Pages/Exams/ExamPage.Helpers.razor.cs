/*
 * Holds helpers for an exam page: dialog toggles, a screen-count check before submit,
 * section-matching tests and one-time release of page resources. The dialog helpers set their open
 * flags and call StateHasChanged so the page redraws at once. ConfirmSubmitAsync opens the
 * blocking notice when CanSubmitAsync reports more than one active screen.
 */
using Bit.BlazorUI;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Utils;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{
    private void ShowBlockingNotice()
    {
        IsBlockingNoticeOpen = true;
        StateHasChanged();
    }
    private void OpenSummaryDialog()
    {
        // Both texts are cleared, so the dialog opens with no earlier message.
        SummaryTitle = "";
        BodyText = "";
        IsSummaryDialogOpen = true;
        StateHasChanged();
    }
    private async Task ClosePageAsync()
    {
        PublishSuspendState(false);
    }
    private async void LoadExamSetAsync()
    {
        await LoadNextQuestionAsync();
    }
    private async void LoadSectionAsync()
    {
        await SelectSectionAsync(0);
    }
    private async void ConfirmSubmitAsync()
    {
        if (!await CanSubmitAsync())
        {
            await InvokeAsync(ShowBlockingNotice);
        }
    }
    private bool IsCurrentSection(ExamSetDto s)
    {
        return s.SectionIndex == furthestSectionIndex;
    }
    private void Refresh()
    {
        StateHasChanged();
    }
    protected override async ValueTask DisposeAsync(bool disposing)
    {
        await base.DisposeAsync(disposing);
        // isDisposed is set after the first pass, so the listener, leave-page warning, subscription
        // and countdown timer are released only once even if disposal runs again.
        if (!isDisposed && disposing)
        {
            remoteCheckTimer?.Dispose();
            keyListener?.DisposeAsync();
            browserWindow.RemoveBeforeUnload();
            subscription?.Dispose();
            isDisposed = true;
        }
    }
    private async Task<bool> EnsureSingleScreenAsync()
    {
        if (await deviceCoordinator.GetActiveScreens() <= 1)
        {
            return true;
        }
        await InvokeAsync(OpenSummaryDialog);
        // After the one-second pause the count is read again: 2 screens then 1 gives true, 2 both
        // times gives false.
        await Task.Delay(1000);
        if (await deviceCoordinator.GetActiveScreens() > 1)
        {
            return false;
        }
        return true;
    }
    private Task<bool> CanSubmitAsync() => EnsureSingleScreenAsync();
    private bool MatchesCurrentSection(ExamSetDto s)
    {
        // If CurrentSet is null, the comparison is with null and is false unless s.ExamSectionId
        // is itself null.
        return s.ExamSectionId == CurrentSet?.ExamSectionId;
    }
    private bool MatchesCurrentSectionId(ExamSetDto s)
    {
        return s.ExamSectionId == CurrentSet?.ExamSectionId;
    }
}
