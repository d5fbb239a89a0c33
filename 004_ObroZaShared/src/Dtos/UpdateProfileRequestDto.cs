/*
 * Carries four profile values: birth date, image, Gender enum value and display name.
 */
using ObroZa.Shared.Enums;
using System;

namespace ObroZa.Shared.Dtos
{
    public class UpdateProfileRequestDto
    {
        public DateTimeOffset BirthDate { get; set; }
        public string UserImage { get; set; }
        public Gender Gender { get; set; }
        public string DisplayName { get; set; }
    }
}
