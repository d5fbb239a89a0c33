/*
 * Carries the name, email, number and password sent when asking to join a meeting.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos.PageDtos
{
    public class ZoomMeetingRequest
    {
        public string MeetingName { get; set; }
        public string MeetingEmail { get; set; }
        public string MeetingNumber { get; set; }
        public string MeetingPassword { get; set; }
    }
}
