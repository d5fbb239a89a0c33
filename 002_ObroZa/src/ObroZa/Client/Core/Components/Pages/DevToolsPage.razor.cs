/*
 * An authorized page at /devtools shows device details read from an injected device coordinator.
 * After the first render it queries the device ID, system information, virtual or physical
 * machine, laptop or desktop, and active screen count, then calls StateHasChanged so the values
 * appear. RefreshDeviceInfo repeats the same queries on demand. OnInitAsync builds a
 * ShowPageRequest before base initialization, and PublishZoomMeeting sends a ZoomMeetingRequest
 * through PubSubService.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.PageDtos;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages
{
    [Authorize]
    [Route("/devtools")]
    public partial class DevToolsPage : AppComponentBase
    {
        private string DeviceId { get; set; }
        /// <summary>
        /// Stays null until the first query completes, so an unloaded count differs from zero
        /// screens.
        /// </summary>
        private int? ActiveScreens { get; set; }
        private string SystemInformation { get; set; }
        /// <summary>
        /// Stores the label "Virtual" or "Physical" rather than a bool.
        /// </summary>
        private string IsOnVertualEnvironment { get; set; }
        private string IsOnLaptop { get; set; }

        public ShowPageRequest request { get; set; }

        protected override Task OnInitAsync()
        {
            request = new ShowPageRequest();
            request.Product = new();
            // The request starts with a new Product and no file path.
            request.FilePath = null;
            return base.OnInitAsync();
        }


        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The queries are awaited one after another, so each waits for the one before it.
                DeviceId = await _deviceCoordinator.GetDeviceId();
                SystemInformation = await _deviceCoordinator.GetSystemInformation();

                IsOnVertualEnvironment = await _deviceCoordinator.IsRunningOnVirtualEnvironment() ? "Virtual" : "Physical";
                IsOnLaptop = await _deviceCoordinator.IsRunningOnLaptop() ? "Laptop" : "Desktop";

                ActiveScreens = await _deviceCoordinator.GetActiveScreens();
                // Needed because these values arrive after the first render has already run
                // without them.
                StateHasChanged();
            }
            await base.OnAfterRenderAsync(firstRender);
        }

        [AutoInject]
        private IBitDeviceCoordinator _deviceCoordinator { get; set; } = default!;


        private async Task PublishZoomMeeting()
        {
            // This local request shadows the page's request property, which stays unchanged.
            var request = new ZoomMeetingRequest();
            request.MeetingNumber = "0";
            request.MeetingName = "Zoom MEeting";
            request.MeetingEmail = "someone@gmail.com";
            request.MeetingPassword = "";
            // Only subscribers to the exact topic name "ZoomReceiver" receive this request.
            PubSubService.Publish("ZoomReceiver", request);
        }
        private async Task RefreshDeviceInfo()
        {
            DeviceId = await _deviceCoordinator.GetDeviceId();
            SystemInformation = await _deviceCoordinator.GetSystemInformation();

            IsOnVertualEnvironment = await _deviceCoordinator.IsRunningOnVirtualEnvironment() ? "Virtual" : "Physical";
            IsOnLaptop = await _deviceCoordinator.IsRunningOnLaptop() ? "Laptop" : "Desktop";

            ActiveScreens = await _deviceCoordinator.GetActiveScreens();
            StateHasChanged();
        }
    }
}
