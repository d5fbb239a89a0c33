/*
 * Exam footer that forwards button clicks to the parent page through event callbacks and lets the
 * parent show or hide the previous and next buttons. Each private callback only invokes its
 * matching parameter handler.
 */
using System;
using System.Threading.Tasks;
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    public partial class ExamFooter : AppComponentBase
    {

        bool isSubmitDialogOpen;
        bool isInstructionsDialogOpen;
        BitDialog? bitDialog = new();
        /// <summary>
        /// Both navigation buttons start hidden and stay hidden until the parent calls
        /// SetPrevButton or SetNextButton with false.
        /// </summary>
        bool isPreviousHidden = true;
        bool isNextHidden = true;

        [Parameter]
        public string Instructions { get; set; } = default!;

        [Parameter]
        public EventCallback<int> OnPreviousButtonClick { get; set; } = default!;

        [Parameter]
        public EventCallback<int> OnNextButtonClick { get; set; } = default!;

        [Parameter]
        public EventCallback<int> OnDeselectButtonClick { get; set; } = default!;

        [Parameter]
        public EventCallback<int> OnReviewButtonClick { get; set; } = default!;

        [Parameter]
        public EventCallback<int> OnSubmitButtonClick { get; set; } = default!;

        /// <summary>
        /// Invoked without an argument, so the handler receives the int's default value rather than
        /// a chosen index.
        /// </summary>
        private async Task OnPreviousButtonClickCallBack() => await OnPreviousButtonClick.InvokeAsync();

        private async Task OnNextButtonClickCallBack() => await OnNextButtonClick.InvokeAsync();

        private async Task OnDeselectButtonClickCallBack() => await OnDeselectButtonClick.InvokeAsync();

        private async Task OnSubmitButtonClickCallBack() => await OnSubmitButtonClick.InvokeAsync();

        /// <summary>
        /// Passing true hides the button; no re-render is requested here, so the change shows on
        /// the footer's next render.
        /// </summary>
        public void SetPrevButton(bool value) => isPreviousHidden = value;

        public void SetNextButton(bool value) => isNextHidden = value;

    }
}
