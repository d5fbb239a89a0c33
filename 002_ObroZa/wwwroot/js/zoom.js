// The Core's glue to Zoom's Meeting SDK (component view, window.ZoomMtgEmbedded), called from
// ZoomPage: the meeting is shown in the page's meeting element.
(function () {
    let client = null;

    window.initZoomMeetingWithUrl = async (joinUrl, userName, signature, userEmail) => {
        client = ZoomMtgEmbedded.createClient();
        await client.init({ zoomAppRoot: document.getElementById('meetingSDKElement') });
        await client.join({ joinUrl, userName, signature, userEmail });
    };

    window.leaveMeetingAndGoBack = async () => {
        await client?.leaveMeeting();
        client = null;
        history.back();
    };
})();
