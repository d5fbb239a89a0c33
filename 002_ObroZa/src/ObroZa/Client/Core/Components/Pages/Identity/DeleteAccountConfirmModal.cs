/*
 * Blazor modal that asks the user to confirm removing their account. Confirming creates a user
 * inactive-log request stamped with the current time, signs the user out, and then closes the
 * modal. The open state is a two-way parameter pair: CloseModal sets IsOpen to false and reports
 * it through IsOpenChanged. Cancel and the top button only close the modal and send nothing.
 */
using Bit.BlazorUI;
using ObroZa.Client.Core.Controllers;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Shared.Dtos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Serenity.Services;

namespace ObroZa.Client.Core.Components.Pages.Identity
{
    public partial class DeleteAccountConfirmModal : AppComponentBase
    {
        [Parameter] public bool IsOpen { get; set; } = false;
        [Parameter] public EventCallback<bool> IsOpenChanged { get; set; }
        /// <summary>
        /// Created once per component instance, so a second confirm sends the same object again.
        /// Only RequestDate is set before sending; every other field keeps its default value.
        /// </summary>
        private UserInactiveLogRequestDto inactiveLogRequest = new UserInactiveLogRequestDto();

        [AutoInject] private IUserController userController = default!;
        [AutoInject] private IUserInactiveLogController userInactiveLogController = default!;

        /// <summary>
        /// Setting IsOpen alone only changes this component's copy. Invoking IsOpenChanged lets a
        /// parent bound with two-way binding store false too; without it, the parent keeps true and
        /// can reopen the modal on its next render.
        /// </summary>
        private async Task CloseModal()
        {
            IsOpen = false;
            await IsOpenChanged.InvokeAsync(false);
        }

        /// <summary>
        /// The steps run in a fixed order: save the request, sign out, then close. If Create
        /// throws, the later steps are skipped and the modal stays open.
        /// </summary>
        private async Task ConfirmDelete()
        {
            // Adds a half-second pause before anything is sent, so every confirm takes at least
            // 500 ms.
            await Task.Delay(500);
            inactiveLogRequest.RequestDate = DateTimeOffset.Now;
            SaveRequest<UserInactiveLogRequestDto> data = new()
            {
                Entity = inactiveLogRequest
            };
            await userInactiveLogController.Create(data);
            // Runs only after Create has completed, so the request is made before the session
            // ends.
            await AuthenticationManager.SignOut();
            await CloseModal();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers 0 to 38 are fixed and unique for each call site so that Blazor
            // can diff renders. Any new call needs its own number.
            builder.OpenComponent<BitModal>(0);
            builder.AddComponentParameter(1, StringTable.juv(58586), true);
            builder.AddComponentParameter(2, StringTable.juv(58571), IsOpen);
            // Keeps IsOpen in step when the modal changes its own open state. It does not raise
            // IsOpenChanged, so a parent is not told of that change.
            builder.AddComponentParameter(3, StringTable.juv(58427), EventCallback.Factory.Create<bool>(this, (bool value) => IsOpen = value));
            builder.AddComponentParameter(4, StringTable.juv(58594), (RenderFragment)(content =>
            {
                content.OpenElement(5, StringTable.juv(58484));
                content.AddAttribute(6, StringTable.juv(64295), StringTable.juv(63823));
                content.AddAttribute(7, StringTable.juv(64141));

                content.OpenElement(8, StringTable.juv(58484));
                content.AddAttribute(9, StringTable.juv(64295), StringTable.juv(63829));
                content.AddAttribute(10, StringTable.juv(64141));
                content.OpenComponent<BitButton>(11);
                // This top button only closes the modal.
                content.AddComponentParameter(12, StringTable.juv(64238), EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
                content.AddComponentParameter(13, StringTable.juv(64306), StringTable.juv(64315));
                content.AddComponentParameter(14, StringTable.juv(64150), StringTable.juv(64156));
                content.CloseComponent();
                content.CloseElement();
                content.AddMarkupContent(15, StringTable.juv(64130));

                content.OpenElement(16, StringTable.juv(58484));
                content.AddAttribute(17, StringTable.juv(64295), StringTable.juv(63707));
                content.AddAttribute(18, StringTable.juv(64141));
                content.AddContent(19, (string)Localizer[StringTable.juv(63687)]);
                content.CloseElement();
                content.AddMarkupContent(20, StringTable.juv(64130));

                content.OpenElement(21, StringTable.juv(58484));
                content.AddAttribute(22, StringTable.juv(64295), StringTable.juv(63850));
                content.AddAttribute(23, StringTable.juv(64141));
                content.AddContent(24, (string)Localizer[StringTable.juv(64250)]);
                content.CloseElement();
                content.AddMarkupContent(25, StringTable.juv(64130));

                content.OpenElement(26, StringTable.juv(58484));
                content.AddAttribute(27, StringTable.juv(64141));
                content.OpenComponent<BitButton>(28);
                content.AddComponentParameter(29, StringTable.juv(58488), StringTable.juv(64673));
                // Wires the first footer button to the save, sign-out and close sequence.
                content.AddComponentParameter(30, StringTable.juv(64238), EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmDelete));
                content.AddComponentParameter(31, StringTable.juv(64214), (RenderFragment)(label => label.AddContent(32, (string)Localizer[StringTable.juv(64738)])));
                content.CloseComponent();
                content.AddMarkupContent(33, StringTable.juv(63541));
                content.OpenComponent<BitButton>(34);
                content.AddComponentParameter(35, StringTable.juv(58488), StringTable.juv(58468));
                // The second footer button closes the modal without creating any request.
                content.AddComponentParameter(36, StringTable.juv(64238), EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
                content.AddComponentParameter(37, StringTable.juv(64214), (RenderFragment)(label => label.AddContent(38, (string)Localizer[StringTable.juv(64721)])));
                content.CloseComponent();
                content.CloseElement();

                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
