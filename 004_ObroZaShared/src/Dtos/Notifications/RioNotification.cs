/*
 * Holds per-platform app version strings plus mandatory-update and clear-cache flags;
 * AppJsonContext registers it only inside ListResponse<RioNotification>, keeping property names as
 * declared.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Shared.Dtos.Notifications
{
    [OptionsScope("rionotifications")]
    public class RioNotification :BaseEntity
    {
        public int? TenantId { get; set; }
        public int? Id { get; set; }
        public string? AndroidAppVersion { get; set; }
        public string? WindowsAppVersion { get; set; }
        public string? IosAppVersion { get; set; }
        public string? MacAppVersion { get; set; }
        /// <summary>
        /// Nullable, so an absent field stays null instead of becoming false.
        /// </summary>
        public bool? MandatoryUpdate { get; set; }
        public bool? ClearCache { get; set; }
    }
}
