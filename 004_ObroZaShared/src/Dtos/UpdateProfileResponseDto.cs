/*
 * Defines two data shapes: a user profile with identity, contact, verification and tenant fields,
 * and Root, an envelope that pairs an Entity with Localizations and Error.
 */
using ObroZa.Shared.Enums;
using System;

namespace ObroZa.Shared.Dtos
{
    public class UpdateProfileResponseDto
    {
        /// <summary>
        /// Id is a string, and UserId is a separate int.
        /// </summary>
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public int IsActive { get; set; }
        public Gender Gender { get; set; }
        public int UserId { get; set; }
        public string Username { get; set; }
        public string UserImage { get; set; }
        public DateTimeOffset BirthDate { get; set; }
        /// <summary>
        /// Permission, Roles and EmailVerified are typed object, so they accept whatever the
        /// payload holds and need a cast or type check before use; EmailVerified is not a bool like
        /// MobilePhoneVerified.
        /// </summary>
        public object Permission { get; set; }
        public string MobilePhoneNumber { get; set; }
        public int TenantId { get; set; }
        public object Roles { get; set; }
        public bool MobilePhoneVerified { get; set; }
        public object EmailVerified { get; set; }
    }
    public class Root
    {
        public Entity Entity { get; set; }
        public object Localizations { get; set; }
        public object Error { get; set; }
    }
}
