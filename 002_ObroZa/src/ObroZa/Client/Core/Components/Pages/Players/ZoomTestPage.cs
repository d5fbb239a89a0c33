/*
 * Page that requires authorization. On initialization it builds a multi-line text from the
 * optional meeting request parameter, then renders that text as an attribute value on an element
 * nested in an outer element.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.Extensions.Logging;
using ObroZa.Shared.Dtos.PageDtos;

namespace ObroZa.Client.Core.Components.Pages.Players
{
    [Authorize]
    [Route("/zoomtestpage")]
    public partial class ZoomTestPage : AppComponentBase
    {
        [Parameter] public ZoomMeetingRequest? ZoomMeetingRequest { get; set; }

        private string MeetingSource
        {
            get => meetingSource;
            set => meetingSource = value;
        }

        private string meetingSource;

        protected override async Task OnInitAsync()
        {
            // In this raw string literal, indentation up to the closing quotes is removed. If
            // ZoomMeetingRequest is null, each null-conditional part becomes empty, so the five
            // lines remain and the last four are blank. For example, MeetingNumber 123 makes the
            // second line "123".
            MeetingSource = $"""
                Zoom.WebCLient
                {ZoomMeetingRequest?.MeetingNumber}
                {ZoomMeetingRequest?.MeetingPassword}
                {ZoomMeetingRequest?.MeetingName}
                {ZoomMeetingRequest?.MeetingEmail}
                """;
            // The base initialization runs only after MeetingSource has been assigned.
            await base.OnInitAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringTable.juv(57594));
            builder.AddAttribute(1, StringTable.juv(59322), StringTable.juv(59296));
            builder.AddAttribute(2, StringTable.juv(57846));
            builder.OpenElement(3, StringTable.juv(57553));
            // Uses whatever MeetingSource held when OnInitAsync last ran. Later parameter changes
            // are not reflected until it runs again.
            builder.AddAttribute(4, StringTable.juv(59146), MeetingSource);
            builder.AddAttribute(5, StringTable.juv(57736), StringTable.juv(57844));
            builder.AddAttribute(6, StringTable.juv(59281));
            builder.AddAttribute(7, StringTable.juv(57846));
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
