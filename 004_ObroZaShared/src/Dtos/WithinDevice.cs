/*
 * Carries a device registration for a user, an activation and a serial key across five fixed
 * device slots. Each slot has a key, a type, an info string and an in-use flag. All members are
 * nullable, so an update can leave any field unset.
 */
#nullable enable

namespace ObroZa.Shared.Dtos
{
    public class WithinDevice
    {
        public int? Id { get; set; }
        public int? UserId { get; set; }
        public int? ActivationId { get; set; }
        public int? SerialKeyId { get; set; }
        public string? Device1Key { get; set; }
        public int? Device1Type { get; set; }
        public string? Device1Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public string? Device2Key { get; set; }
        public int? Device2Type { get; set; }
        public string? Device2Info { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public string? Device3Key { get; set; }
        public int? Device3Type { get; set; }
        public string? Device3Info { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public string? Device4Key { get; set; }
        /// <summary>
        /// Slots 4 and 5 store their type as a string, while slots 1 to 3 store it as int?.
        /// </summary>
        public string? Device4Type { get; set; }
        public string? Device4Info { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public string? Device5Key { get; set; }
        public string? Device5Type { get; set; }
        public string? Device5Info { get; set; }
        public bool? IsDevice5InUse { get; set; }
        /// <summary>
        /// Set in an update to ask the server to reset a slot.
        /// </summary>
        public bool? IsDevice1Reset { get; set; }
        /// <summary>
        /// The reset flags for slots 2 to 5 work the same way as the flag for slot 1.
        /// </summary>
        public bool? IsDevice2Reset { get; set; }
        public bool? IsDevice3Reset { get; set; }
        public bool? IsDevice4Reset { get; set; }
        public bool? IsDevice5Reset { get; set; }
    }
}
