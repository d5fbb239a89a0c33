/*
 * Defines flat data shapes for JSON payloads: a product record merged with its SerialKey-prefixed
 * fields, storage bucket settings, and a server clock reading. EvtaBexJsonDto holds product
 * limits, contact text, validity dates, device and S3 version details next to the serial key's own
 * counts, flags and items. It derives IsExpired from ValidTo alone. s3jsonDto and ServerDateTime
 * do not depend on it and hold only settable values with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObroZa.Shared.Dtos
{
    /// <summary>
    /// Mirrors EvtaBexDto with mostly non-nullable types. Missing values become defaults
    /// such as 0, false or default dates.
    /// </summary>
    public class EvtaBexJsonDto
    {
        public int Id { get; set; }
        /// <summary>
        /// ProductId and TenantId are the only nullable value types in this class, so an absent
        /// value stays null here instead of becoming 0.
        /// </summary>
        public int? ProductId { get; set; }
        public int ProductCode { get; set; }
        public string Name { get; set; }
        public string ProductTitle { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public int SortOrder { get; set; }
        public string ImageUrl { get; set; }
        public bool HasTranscript { get; set; }
        public int UserId { get; set; }
        public int Opens { get; set; }
        public float WatchTime { get; set; }
        public int ValidityInDays { get; set; }
        /// <summary>
        /// EOpens, EWatchTime and EValidity are Int16, so they hold only values from -32768 to
        /// 32767, and a larger number in the payload does not fit.
        /// </summary>
        public Int16 EOpens { get; set; }
        public Int16 EWatchTime { get; set; }
        public Int16 EValidity { get; set; }
        public int UpdateFrequencyInDays { get; set; }
        public bool AllowSecondScreen { get; set; }
        public bool AutoApprove { get; set; }
        public string ContactName { get; set; }
        public string ContactDescription { get; set; }
        public string ContactEmail { get; set; }
        public string ContactMobile { get; set; }
        public string SupportInfo { get; set; }
        public int TotalAllowedDuration { get; set; }
        public string AllowedDevices { get; set; }
        public int CreditRequired { get; set; }
        public long Size { get; set; }
        public long TotalDuration { get; set; }
        public string UrlSlug { get; set; }
        public int? TenantId { get; set; }
        /// <summary>
        /// An absent date defaults to DateTimeOffset.MinValue, and a ValidTo left at that default
        /// makes IsExpired true.
        /// </summary>
        public DateTimeOffset ValidFrom { get; set; }
        public DateTimeOffset ValidTo { get; set; }
        public int SerialKeyId { get; set; }
        public string SerialKeySerial { get; set; }
        public string ProductS3FilePath { get; set; }
        public int ProductS3Version { get; set; }
        public bool SerialKeyAnalyticsRequired { get; set; }
        public bool Unregistered { get; set; }
        public bool Unblocked { get; set; }
        public string DeviceKey { get; set; }
        public int Channel { get; set; }
        public int SerialKeyOpens { get; set; }
        public float SerialKeyWatchTime { get; set; }
        public bool SerialKeyAllowSecondScreen { get; set; }
        public bool ProductIsLiveClassIncluded { get; set; }
        public string SysInfo { get; set; }
        public string DeviceType { get; set; }
        public string PublicIpAddress { get; set; }
        public string SerialKeyAllowedDevices { get; set; }
        public int SerialKeyEStatus { get; set; }
        public int SerialKeyUpdateFrequencyInDays { get; set; }
        /// <summary>
        /// Declared as string here but as int? on EvtaBexDto, so copying this field across
        /// needs a conversion.
        /// </summary>
        public string SerialKeyEDeviceLockingType { get; set; }
        /// <summary>
        /// String here but int? on EvtaBexDto.
        /// </summary>
        public string SerialKeySwitchCount { get; set; }
        public bool SerialKeyIsLiveClassIncluded { get; set; }
        public string ProductAmsServerUrl { get; set; }


        /// <summary>
        /// String array here but int array on EvtaBexDto.
        /// </summary>
        public string[] SerialKeyItems { get; set; }
        public int SerialKeyAccessStatus { get; set; }

        /// <summary>
        /// NotMapped keeps this computed property out of any table mapping, and because it has no
        /// setter it is worked out on every read. A ValidTo one minute in the past gives true,
        /// while a ValidTo equal to the current instant gives false because the comparison is
        /// strict.
        /// </summary>
        [NotMapped]
        public bool IsExpired
        {
            get
            {
                // Always uses the device clock, unlike EvtaBexDto, which prefers the
                // server date when one is known.
                return ValidTo < DateTimeOffset.Now;
            }
        }
    }

    /// <summary>
    /// Seven string settings for reaching a storage bucket; nothing here checks them, so each stays
    /// null until set.
    /// </summary>
    public class s3jsonDto
    {
        public string S3Provider { get; set; }
        public string AccessKey { get; set; }
        public string AccessSecret { get; set; }
        public string Region { get; set; }
        public string BucketName { get; set; }
        public string Endpoint { get; set; }
        public string S3FilePath { get; set; }
    }

    /////********************ServerTime********************////
    public class ServerDateTime
    {
        /// <summary>
        /// These DateTime values carry no offset, unlike the DateTimeOffset fields above, so the
        /// zone of ServerTimeLocal is not recorded; the epoch values are double and can hold
        /// fractions.
        /// </summary>
        public DateTime ServerTimeLocal { get; set; }
        public DateTime ServerTimeUtc { get; set; }
        public double EpochTime { get; set; }
        public double EpochTimeUtc { get; set; }
    }
}
