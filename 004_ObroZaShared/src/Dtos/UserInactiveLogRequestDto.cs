/*
 * Sends one date as a DateTimeOffset, so its offset stays with it.
 */
using System;

namespace ObroZa.Shared.Dtos
{
    public class UserInactiveLogRequestDto
    {
        public DateTimeOffset RequestDate { get; set; }
    }
}
