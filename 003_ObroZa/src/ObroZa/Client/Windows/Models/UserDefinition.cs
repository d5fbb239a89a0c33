/*
 * Plain data holder for one user's account record: identifiers, email and phone with their
 * verification flags, credential strings, tenant and permission values. [Serializable] marks it
 * for the runtime's serializers.
 */
using System;

namespace ObroZa.Client.Windows.Models
{
    [Serializable]
    public class UserDefinition
    {
        public string? Id { get; set; }
        public string? DisplayName { get; set; }
        public string? Email { get; set; }
        public string? MobilePhoneNumber { get; set; }
        public bool MobilePhoneVerified { get; set; }
        public bool EmailVerified { get; set; }
        public string? UserImage { get; set; }
        public short IsActive { get; set; }
        public int UserId { get; set; }
        public string? Username { get; set; }
        public string? PasswordHash { get; set; }
        public string? PasswordSalt { get; set; }
        public string? Source { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so a missing date stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        public DateTime? LastDirectoryUpdate { get; set; }
        public int? TwoFactorAuth { get; set; }
        public int TenantId { get; set; }
        public string? Permission { get; set; }
    }
}
