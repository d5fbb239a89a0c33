/*
 * Declares plain data-transfer classes made of auto-properties, except for two computed getters
 * that rewrite an http URL to https. Many value properties are nullable, so a field missing from a
 * payload stays null instead of becoming zero or false. The device classes share the Devices base,
 * which holds the activation, user and serial key ids. Each DeviceN adds its own key, type and
 * info fields plus the same five in-use flags, and each UpdateDeviceN adds an Id on top. Several
 * wrappers mark Error or EntityId with JsonIgnore, so System.Text.Json leaves those members out.
 */
namespace ObroZa.Shared.Dtos
{
    /// <summary>
    /// The property names are snake_case, so under System.Text.Json's default naming they bind only
    /// to JSON keys spelled exactly the same way.
    /// </summary>
    public class AppVersion
    {
        public string latest_version { get; set; }
        public string min_supported_version { get; set; }
        public bool? force_update { get; set; }
        public string release_notes { get; set; }
        public string update_path { get; set; }
        public string launcher_app { get; set; }
    }

    public class MinSupportVersion
    {
        public int? Id { get; set; }
        public string AndroidAppVersion { get; set; }
        public string WindowsAppVersion { get; set; }
        public string IosAppVersion { get; set; }
        public string MacAppVersion { get; set; }
        public bool? MandatoryUpdate { get; set; }
        public int? TenantId { get; set; }
    }
    /// <summary>
    /// Every member is nullable, so a partly filled activation deserializes without defaults hiding
    /// which values were absent. IsActive is an int?, not a bool.
    /// </summary>
    public class Activation
    {
        public int? SerialKeyId { get; set; }
        public int? UserId { get; set; }
        public int? ProductId { get; set; }
        public int? EKeyStatus { get; set; }
        public int? PublisherId { get; set; }
        public int? TenantId { get; set; }
        public string? DeviceKey { get; set; }
        public bool? Unblocked { get; set; }
        public bool? Unregistered { get; set; }
        public DateTimeOffset? ValidFrom { get; set; }
        public DateTimeOffset? ValidTo { get; set; }
        public int? IsActive { get; set; }

        /// <summary>
        /// The same value also exists on Entity, so a completion percentage can be carried at
        /// either level.
        /// </summary>
        public double? CourseCompletionPercentage { get; set; }
    }
    public class Entity
    {

        public Activation Activation { get; set; }
        public string ProductName { get; set; }
        public string Serialkey { get; set; }
        public string ScoreMessage { get; set; }
        public string ProductImage { get; set; }
        public double? MarksObtained { get; set; }
        public double? OutOfMarks { get; set; }
        public double? CourseCompletionPercentage { get; set; }
    }
    /// <summary>
    /// TotalCount, Skip and Take are plain ints and read as 0 when absent, while Entities, Values
    /// and Error stay null.
    /// </summary>
    public class CourseCompletion
    {
        public List<Entity> Entities { get; set; }
        public object? Values { get; set; }
        public int TotalCount { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public object Error { get; set; }

    }

    public class DailyProductConsumption
    {
        public int UserId { get; set; }
        public int ProductId { get; set; }
        public DateTimeOffset Date { get; set; }
        public int TotalWatchDurationInMinutes { get; set; }
    }
    /// <summary>
    /// This is the base of Device1 to Device5 and holds the ids that every slot class shares.
    /// </summary>
    public class Devices
    {
        public long? ActivationId { get; set; }
        public int? UserId { get; set; }
        public long? SerialKeyId { get; set; }
    }
    public class CreateDevice
    {
        public long? ActivationId { get; set; }
        public int? UserId { get; set; }
        public long? SerialKeyId { get; set; }
        public string Device1Key { get; set; }
        public int? Device1Type { get; set; }
        public string Device1Info { get; set; }
        public bool? IsDevice1InUse { get; set; }

    }

    /// <summary>
    /// This adds an Id and the in-use flags for slots 2 to 5, which CreateDevice does not have.
    /// </summary>
    public class UpdateDevice : CreateDevice
    {
        public int? Id { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }

    }
    /// <summary>
    /// Each DeviceN repeats all five in-use flags but only its own key, type and info fields.
    /// Device1Type is a long?, while the other slot types are int?.
    /// </summary>
    public class Device1 : Devices
    {
        public string? Device1Key { get; set; }
        public long? Device1Type { get; set; }
        public string Device1Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }
    }
    public class Device2 : Devices
    {
        public string? Device2Key { get; set; }
        public int? Device2Type { get; set; }
        public string Device2Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }
    }
    public class Device3 : Devices
    {
        public string? Device3Key { get; set; }
        public int? Device3Type { get; set; }
        public string Device3Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }
    }
    public class Device4 : Devices
    {
        public string? Device4Key { get; set; }
        public int? Device4Type { get; set; }
        public string Device4Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }
    }
    public class Device5 : Devices
    {
        public string? Device5Key { get; set; }
        public int? Device5Type { get; set; }
        public string Device5Info { get; set; }
        public bool? IsDevice1InUse { get; set; }
        public bool? IsDevice2InUse { get; set; }
        public bool? IsDevice3InUse { get; set; }
        public bool? IsDevice4InUse { get; set; }
        public bool? IsDevice5InUse { get; set; }
    }

    /// <summary>
    /// Each UpdateDeviceN only adds a nullable Id to its DeviceN, so all the slot fields are
    /// inherited.
    /// </summary>
    public class UpdateDevice1 : Device1
    {
        public int? Id { get; set; }
    }

    public class UpdateDevice2 : Device2
    {
        public int? Id { get; set; }
    }


    public class UpdateDevice3 : Device3
    {
        public int? Id { get; set; }
    }

    public class UpdateDevice4 : Device4
    {
        public int? Id { get; set; }
    }

    public class UpdateDevice5 : Device5
    {
        public int? Id { get; set; }
    }

    public class Dimensions
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
    public class EntityDto
    {
        public class Products3FileDetails
        {
            public string ActivationsFilePath { get; set; }
            public int ActivationsFileVersion { get; set; }
            public string DeviceDetailsFilePath { get; set; }
            public int DeviceDetailsFileVersion { get; set; }
            /// <summary>
            /// JsonIgnore keeps this computed value out of serialized output, and it has no setter.
            /// </summary>
            [System.Text.Json.Serialization.JsonIgnore]
            public string SecureActivationFilePath
            {
                get
                {
                    if (this.ActivationsFilePath != null && this.ActivationsFilePath.Contains("http:"))
                    {

                        return this.ActivationsFilePath.Replace("http://", "https://");
                    }

                    return this.ActivationsFilePath;

                }
            }


            [System.Text.Json.Serialization.JsonIgnore]
            public string SecureDeviceDetailsFilePath
            {
                get
                {
                    // This applies the same http-to-https rewrite as SecureActivationFilePath, but
                    // to DeviceDetailsFilePath.
                    if (this.DeviceDetailsFilePath != null && this.DeviceDetailsFilePath.Contains("http:"))
                    {

                        return this.DeviceDetailsFilePath.Replace("http://", "https://");
                    }

                    return this.DeviceDetailsFilePath;

                }
            }
        }

        public class EntityListObject<T>
        {

            public T? Entities { get; set; }
            /// <summary>
            /// EntityId is a string here, unlike the int EntityId in EntityObjectDto.
            /// </summary>
            public string EntityId { get; set; }

            /// <summary>
            /// Error exists only on the in-memory object; System.Text.Json never writes it to JSON
            /// or reads it from JSON.
            /// </summary>
            [System.Text.Json.Serialization.JsonIgnore]
            public string Error { get; set; }
        }
    }
    public class EntityObjectAnalytics<T>
    {
        public T Entity { get; set; }
        /// <summary>
        /// Only Entity is serialized, because EntityId and Error are both ignored by
        /// System.Text.Json.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string EntityId { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public string Error { get; set; }

    }
}
