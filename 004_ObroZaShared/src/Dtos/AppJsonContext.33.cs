/*
 * Part of a System.Text.Json serializer context that supplies metadata and writers for three DTOs.
 * EvtaBexJsonDto gets only a fast-path writer here. SerialKeyActivationDto gets a cached type-info
 * property, a factory, a property table used for reading and metadata-driven writing, and a
 * matching fast-path writer. SerialKeyActivationResponseDto gets a cached property and a factory
 * with no fast-path writer, so writing it always walks its property metadata. Each factory returns
 * type info bound to the options passed in and marked as coming from this context.
 */
#pragma warning disable format
namespace ObroZa.Shared.Dtos {
    using ObroZa.Shared.Dtos.Content;
    using ObroZa.Shared.Dtos.Identity;
    using ObroZa.Shared.Dtos.Notifications;
    using ObroZa.Shared.Dtos.PushNotification;
    using ObroZa.Shared.Dtos.DrateTo;
    using ObroZa.Shared.Exceptions;
    using Serenity.Services;
    using System.CodeDom.Compiler;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    public partial class AppJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Fast-path writer for EvtaBexJsonDto. It writes every property in a fixed order, with
        /// no per-property metadata lookup, so adding a property to the DTO means adding a write
        /// here or it is silently left out of the output.
        /// </summary>
        private void EvtaBexJsonDtoSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.EvtaBexJsonDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, so a caller
            // sees null round-trip.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_Id, value.Id);
            writer.WritePropertyName(PropName_ProductId);
            // ProductId is a nullable int and WriteNumber has no nullable overload, so the value
            // goes through the NullableInt32 type info, which writes null or the number after the
            // property name already written.
            JsonSerializer.Serialize(writer, value.ProductId, NullableInt32);
            writer.WriteNumber(PropName_ProductCode, value.ProductCode);
            writer.WriteString(PropName_Name, value.Name);
            writer.WriteString(PropName_ProductTitle, value.ProductTitle);
            writer.WriteString(PropName_ShortDescription, value.ShortDescription);
            writer.WriteString(PropName_LongDescription, value.LongDescription);
            writer.WriteNumber(PropName_SortOrder, value.SortOrder);
            writer.WriteString(PropName_ImageUrl, value.ImageUrl);
            writer.WriteBoolean(PropName_HasTranscript, value.HasTranscript);
            writer.WriteNumber(PropName_UserId, value.UserId);
            writer.WriteNumber(PropName_Opens, value.Opens);
            writer.WriteNumber(PropName_WatchTime, value.WatchTime);
            writer.WriteNumber(PropName_ValidityInDays, value.ValidityInDays);
            // The three E-prefixed values are cast to int, so they always appear as plain numbers,
            // whatever enum-as-string converter the options may hold; for example, an enum member
            // with underlying value 2 is written as 2.
            writer.WriteNumber(PropName_EOpens, (int)value.EOpens);
            writer.WriteNumber(PropName_EWatchTime, (int)value.EWatchTime);
            writer.WriteNumber(PropName_EValidity, (int)value.EValidity);
            writer.WriteNumber(PropName_UpdateFrequencyInDays, value.UpdateFrequencyInDays);
            writer.WriteBoolean(PropName_AllowSecondScreen, value.AllowSecondScreen);
            writer.WriteBoolean(PropName_AutoApprove, value.AutoApprove);
            // Null strings passed to WriteString come out as JSON null, so contact fields that are
            // unset still appear in the object with a null value.
            writer.WriteString(PropName_ContactName, value.ContactName);
            writer.WriteString(PropName_ContactDescription, value.ContactDescription);
            writer.WriteString(PropName_ContactEmail, value.ContactEmail);
            writer.WriteString(PropName_ContactMobile, value.ContactMobile);
            writer.WriteString(PropName_SupportInfo, value.SupportInfo);
            writer.WriteNumber(PropName_TotalAllowedDuration, value.TotalAllowedDuration);
            writer.WriteString(PropName_AllowedDevices, value.AllowedDevices);
            writer.WriteNumber(PropName_CreditRequired, value.CreditRequired);
            writer.WriteNumber(PropName_Size, value.Size);
            writer.WriteNumber(PropName_TotalDuration, value.TotalDuration);
            writer.WriteString(PropName_UrlSlug, value.UrlSlug);
            writer.WritePropertyName(PropName_TenantId);
            // TenantId takes the same nullable path as ProductId: the property name is written
            // first, then one value, either null or the number.
            JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);
            writer.WriteString(PropName_ValidFrom, value.ValidFrom);
            writer.WriteString(PropName_ValidTo, value.ValidTo);
            writer.WriteNumber(PropName_SerialKeyId, value.SerialKeyId);
            writer.WriteString(PropName_SerialKeySerial, value.SerialKeySerial);
            writer.WriteString(PropName_ProductS3FilePath, value.ProductS3FilePath);
            writer.WriteNumber(PropName_ProductS3Version, value.ProductS3Version);
            writer.WriteBoolean(PropName_SerialKeyAnalyticsRequired, value.SerialKeyAnalyticsRequired);
            writer.WriteBoolean(PropName_Unregistered, value.Unregistered);
            writer.WriteBoolean(PropName_Unblocked, value.Unblocked);
            writer.WriteString(PropName_DeviceKey, value.DeviceKey);
            writer.WriteNumber(PropName_Channel, value.Channel);
            writer.WriteNumber(PropName_SerialKeyOpens, value.SerialKeyOpens);
            writer.WriteNumber(PropName_SerialKeyWatchTime, value.SerialKeyWatchTime);
            writer.WriteBoolean(PropName_SerialKeyAllowSecondScreen, value.SerialKeyAllowSecondScreen);
            writer.WriteBoolean(PropName_ProductIsLiveClassIncluded, value.ProductIsLiveClassIncluded);
            writer.WriteString(PropName_SysInfo, value.SysInfo);
            writer.WriteString(PropName_DeviceType, value.DeviceType);
            writer.WriteString(PropName_PublicIpAddress, value.PublicIpAddress);
            writer.WriteString(PropName_SerialKeyAllowedDevices, value.SerialKeyAllowedDevices);
            writer.WriteNumber(PropName_SerialKeyEStatus, value.SerialKeyEStatus);
            writer.WriteNumber(PropName_SerialKeyUpdateFrequencyInDays, value.SerialKeyUpdateFrequencyInDays);
            writer.WriteString(PropName_SerialKeyEDeviceLockingType, value.SerialKeyEDeviceLockingType);
            writer.WriteString(PropName_SerialKeySwitchCount, value.SerialKeySwitchCount);
            writer.WriteBoolean(PropName_SerialKeyIsLiveClassIncluded, value.SerialKeyIsLiveClassIncluded);
            writer.WriteString(PropName_ProductAmsServerUrl, value.ProductAmsServerUrl);
            writer.WritePropertyName(PropName_SerialKeyItems);
            // The string-array handler must write exactly one JSON value here, because the
            // property name was already written; writing nothing would leave the writer in an
            // invalid state.
            StringArraySerializeHandler(writer, value.SerialKeyItems);
            writer.WriteNumber(PropName_SerialKeyAccessStatus, value.SerialKeyAccessStatus);
            writer.WriteBoolean(PropName_IsExpired, value.IsExpired);
            // Closes the object opened above; every property between start and end is
            // unconditional, so the output always has the same key set in this order.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The type info is resolved once through the options and cached in the backing field;
        /// later reads return the cached instance, and a concurrent first read only repeats the
        /// lookup.
        /// </summary>
        public JsonTypeInfo<SerialKeyActivationDto> SerialKeyActivationDto
        {
            get => _SerialKeyActivationDto ??= (JsonTypeInfo<SerialKeyActivationDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto));
        }

        private JsonTypeInfo<SerialKeyActivationDto> Create_SerialKeyActivationDto(JsonSerializerOptions options)
        {
            // When the options supply a converter for this type at runtime, that converter's type
            // info is used as is and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.SerialKeyActivationDto>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.SerialKeyActivationDto> jsonTypeInfo))
            {
                // The creator uses the parameterless constructor, and deserialization then fills
                // properties through the setters listed in the property table.
                JsonObjectInfoValues<global::ObroZa.Shared.Dtos.SerialKeyActivationDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::ObroZa.Shared.Dtos.SerialKeyActivationDto(),
                    PropertyMetadataInitializer = _ => SerialKeyActivationDtoPropInit(options),
                    SerializeHandler = SerialKeyActivationDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.SerialKeyActivationDto>(options, objectInfo);
                // A null number handling means the setting from the options applies, with no
                // override for this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks the type info as coming from this context, so the options can tell which
            // resolver produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] SerialKeyActivationDtoPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below; the six entries
            // follow the order the fast-path writer uses, so the two must change together.
            var properties = new JsonPropertyInfo[6];

            // With JsonPropertyName null, the CLR name UserId is the JSON key, subject to any
            // naming policy on the options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).UserId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).UserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserId",
                JsonPropertyName = null
            });

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).SerialKey,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).SerialKey = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SerialKey",
                JsonPropertyName = null
            });

            // Channel is read and written as a plain int, using the options' default number
            // handling.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).Channel,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).Channel = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Channel",
                JsonPropertyName = null
            });

            // SysInfo uses the same nullable-string pattern as SerialKey: a JSON null is stored as
            // null.
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).SysInfo,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).SysInfo = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SysInfo",
                JsonPropertyName = null
            });

            // DeviceType follows the same pattern; a missing key leaves whatever the constructor
            // set.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).DeviceType,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).DeviceType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceType",
                JsonPropertyName = null
            });

            // DeviceKey is the last of the six entries; a property added to the DTO needs an entry
            // here, a larger array and a matching write in the handler below.
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).DeviceKey,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.SerialKeyActivationDto)obj).DeviceKey = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceKey",
                JsonPropertyName = null
            });

            return properties;
        }

        /// <summary>
        /// Writes the same six properties as the table above, in the same order, so fast-path
        /// output and metadata-driven output agree; a property present in one but not the other
        /// would make them differ.
        /// </summary>
        private void SerialKeyActivationDtoSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.SerialKeyActivationDto? value)
        {
            // A null instance is written as the JSON literal null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_UserId, value.UserId);
            // Null strings here are written as JSON null, keeping every key present in the output.
            writer.WriteString(PropName_SerialKey, value.SerialKey);
            writer.WriteNumber(PropName_Channel, value.Channel);
            writer.WriteString(PropName_SysInfo, value.SysInfo);
            writer.WriteString(PropName_DeviceType, value.DeviceType);
            writer.WriteString(PropName_DeviceKey, value.DeviceKey);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same caching pattern as SerialKeyActivationDto: the first read resolves through the
        /// options, and later reads reuse the field.
        /// </summary>
        public JsonTypeInfo<SerialKeyActivationResponseDto> SerialKeyActivationResponseDto
        {
            get => _SerialKeyActivationResponseDto ??= (JsonTypeInfo<SerialKeyActivationResponseDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto));
        }

        /// <summary>
        /// The factory follows the same steps as the one for SerialKeyActivationDto; a runtime
        /// custom converter for the type takes precedence over the object metadata.
        /// </summary>
        private JsonTypeInfo<SerialKeyActivationResponseDto> Create_SerialKeyActivationResponseDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto> jsonTypeInfo))
            {
                // Reading creates the instance with the parameterless constructor and fills it
                // through the property table from SerialKeyActivationResponseDtoPropInit.
                JsonObjectInfoValues<global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto(),
                    PropertyMetadataInitializer = _ => SerialKeyActivationResponseDtoPropInit(options),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.SerialKeyActivationResponseDto>(options, objectInfo);
                // Number handling is left to the options, as for the other types.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so type info from a runtime converter is also attributed to
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore format
