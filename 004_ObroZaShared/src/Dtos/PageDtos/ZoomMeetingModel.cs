/*
 * Holds the meeting number, password and user name and email needed to join a Zoom meeting.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos.PageDtos
{
    public class ZoomMeetingModel
    {
        public string MeetingNumber { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string UserEmail { get; set; }



    }
}
