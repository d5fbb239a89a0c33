/*
 * Flattens one key record and its serial key, user, product and publisher details into a single
 * object, with each group marked by its name prefix. Members typed as object take whatever value
 * the deserializer produces for them, so code reading them has to check the runtime type first.
 * The class has no behaviour of its own; other code fills and reads its auto-properties.
 */
namespace ObroZa.Shared.Dtos;
#nullable disable
public class ActivateCouponCodeRetriveResponceDto
{
    public int Id { get; set; }
    public int SerialKeyId { get; set; }
    public int UserId { get; set; }
    public int ProductId { get; set; }
    /// <summary>
    /// Kept as a raw int with no enum type, so any integer is accepted here.
    /// </summary>
    public int EKeyStatus { get; set; }
    public int PublisherId { get; set; }
    public int TenantId { get; set; }
    public object DeviceKey { get; set; }
    public bool Unblocked { get; set; }
    public bool Unregistered { get; set; }
    /// <summary>
    /// ValidFrom and ValidTo are non-nullable, so a missing value stays at default(DateTime), the
    /// minimum date, rather than null.
    /// </summary>
    public System.DateTime ValidFrom { get; set; }
    public System.DateTime ValidTo { get; set; }
    /// <summary>
    /// IsActive is an int, not a bool, so zero and any other number are both possible and the
    /// reading code decides what counts as active.
    /// </summary>
    public int IsActive { get; set; }
    public object CourseCompletionPercentage { get; set; }
    public object ActivationLogId { get; set; }
    public string TenantName { get; set; }
    /// <summary>
    /// Members from here to SerialKeyStudentUnblockCount describe the serial key linked by
    /// SerialKeyId, each prefixed with SerialKey.
    /// </summary>
    public int SerialKeyProductId { get; set; }
    public string SerialKeySerial { get; set; }
    public string SerialKeyProductDisplayName { get; set; }
    public int SerialKeyOpens { get; set; }
    /// <summary>
    /// Watch-time limits are single-precision floats, unlike the integer open counts beside them.
    /// </summary>
    public float SerialKeyWatchTime { get; set; }
    public int SerialKeyValidityInDays { get; set; }
    public int SerialKeyEOpens { get; set; }
    public float SerialKeyEWatchTime { get; set; }
    /// <summary>
    /// SerialKeyEValidity is a short while the neighbouring validity fields are int, so its range
    /// is -32768 to 32767.
    /// </summary>
    public short SerialKeyEValidity { get; set; }
    public object SerialKeyConfStyle { get; set; }
    public int SerialKeyUpdateFrequencyInDays { get; set; }
    public bool SerialKeyAllowSecondScreen { get; set; }
    public object SerialKeyIsPublisher { get; set; }
    public int SerialKeyEStatus { get; set; }
    public int SerialKeyAccessStatus { get; set; }
    public object SerialKeyTotalAllowedDuration { get; set; }
    public string SerialKeyAllowedDevices { get; set; }
    public string SerialKeyNote { get; set; }
    public bool SerialKeyDocumentWatermark { get; set; }
    public object SerialKeyEPlayerEdition { get; set; }
    public object SerialKeyDeviceType { get; set; }
    public object SerialKeySysInfo { get; set; }
    public int SerialKeyEValidityType { get; set; }
    public bool SerialKeyAnalyticsRequired { get; set; }
    public int SerialKeyEDeviceLockingType { get; set; }
    public int SerialKeySwitichingDevice { get; set; }
    public object SerialKeyValidTill { get; set; }
    public int SerialKeyEWatchTimeType { get; set; }
    public bool SerialKeyIsTrial { get; set; }
    public object SerialKeyIsLocked { get; set; }
    public bool SerialKeyWaterMarkRequired { get; set; }
    public bool SerialKeyIsLiveClassIncluded { get; set; }
    public int SerialKeyWaterMarkText { get; set; }
    public int SerialKeySwitchCount { get; set; }
    public object SerialKeyWithinDeviceCount { get; set; }
    public int SerialKeyStudentUnblockCountConsumed { get; set; }
    public object SerialKeyStudentUnblockCount { get; set; }
    /// <summary>
    /// User-prefixed members describe the user linked by UserId; UserMobilePhoneNumber is
    /// object-typed and can hold any deserialized value.
    /// </summary>
    public string UserUsername { get; set; }
    public string UserDisplayName { get; set; }
    public string UserEmail { get; set; }
    public object UserMobilePhoneNumber { get; set; }
    /// <summary>
    /// Product-prefixed members describe the product linked by ProductId, including storage paths
    /// paired with integer version numbers.
    /// </summary>
    public int ProductCode { get; set; }
    public string ProductName { get; set; }
    public object ProductPurchaseUrl { get; set; }
    public object ProductIsRestreamingAllowed { get; set; }
    public object ProductRestreamProductId { get; set; }
    public object ProductDownloadUrl { get; set; }
    public object ProductInfoUrl { get; set; }
    public string ProductTitle { get; set; }
    public string ProductShortDescription { get; set; }
    public object ProductLongDescription { get; set; }
    public int ProductSortOrder { get; set; }
    public object ProductImageUrl { get; set; }
    public bool ProductIsLiveClassIncluded { get; set; }
    public object ProductMeetingType { get; set; }
    public object ProductBatchStartDate { get; set; }
    public object ProductBatchEndDate { get; set; }
    public object ProductStartTime { get; set; }
    public object ProductEndTime { get; set; }
    public object ProductAmsServerUrl { get; set; }
    public string ProductS3FilePath { get; set; }
    public int ProductS3Version { get; set; }
    public string ProductModuleS3FilePath { get; set; }
    public int ProductModuleS3Version { get; set; }
    public object ProductConfStyle { get; set; }
    public string ProductContactEmail { get; set; }
    public string ProductContactMobile { get; set; }
    public object ProductRtmpPublishUrl { get; set; }
    public object ProductSupportInfo { get; set; }
    public int ProductTotalDuration { get; set; }
    /// <summary>
    /// Publisher-prefixed members describe the publisher linked by PublisherId.
    /// </summary>
    public string PublisherUsername { get; set; }
    public string PublisherEmail { get; set; }
    /// <summary>
    /// The insert pair is typed and non-nullable, while UpdateUserId and UpdateDate are
    /// object-typed, so either can be null.
    /// </summary>
    public int InsertUserId { get; set; }
    public System.DateTime InsertDate { get; set; }
    public object UpdateUserId { get; set; }
    public object UpdateDate { get; set; }
}
