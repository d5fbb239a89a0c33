/*
 * Supplies System.Text.Json metadata for two content DTOs, Entiti and EntityUsageResponse, as part
 * of the shared AppJsonContext. Each public property looks up its JsonTypeInfo through Options
 * once and keeps it in a backing field. Each Create_ method either keeps metadata from a converter
 * registered on the options, or builds object metadata from a parameterless constructor, a
 * deferred property initializer and a direct serialize handler. For Entiti, the initializer and
 * the handler list the same ten nullable members in the same order, so a member added to the DTO
 * must be added to both and to the array size.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace ObroZa.Shared.Dtos;

public partial class AppJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Typed accessor for Entiti metadata; callers pass it to JsonSerializer to avoid a lookup by
    /// Type on every call.
    /// </summary>
    public JsonTypeInfo<ObroZa.Shared.Dtos.Content.Entiti> Entiti
    {
        // The first read asks Options for the metadata and stores it in _Entiti; later reads
        // return that stored instance without asking again.
        get => _Entiti ??= (JsonTypeInfo<ObroZa.Shared.Dtos.Content.Entiti>)Options.GetTypeInfo(typeof(ObroZa.Shared.Dtos.Content.Entiti));
    }

    /// <summary>
    /// Builds the Entiti metadata for the given options; the options passed here, not the context's
    /// own Options, are captured by the property initializer below.
    /// </summary>
    private JsonTypeInfo<ObroZa.Shared.Dtos.Content.Entiti> Create_Entiti(JsonSerializerOptions options)
    {
        // If the options carry a converter for Entiti, that converter's metadata is used as is and
        // none of the object setup below runs.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ObroZa.Shared.Dtos.Content.Entiti>(options, out JsonTypeInfo<ObroZa.Shared.Dtos.Content.Entiti> jsonTypeInfo))
        {
            // PropertyMetadataInitializer is a lambda, so EntitiPropInit runs only when the
            // property list is first needed, not while this object is built; no constructor
            // parameters are described because Entiti is created empty and filled through setters.
            JsonObjectInfoValues<ObroZa.Shared.Dtos.Content.Entiti> objectInfo = new JsonObjectInfoValues<ObroZa.Shared.Dtos.Content.Entiti>
            {
                ObjectCreator = () => new ObroZa.Shared.Dtos.Content.Entiti(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => EntitiPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = EntitiSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ObroZa.Shared.Dtos.Content.Entiti>(options, objectInfo);
            // Null number handling means the setting from the options applies instead of a
            // per-type override.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set on both branches, so even converter-backed metadata records this context as the
        // resolver it came from.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Describes Entiti's ten members for the metadata-based path; the index in the array fixes the
    /// order in which members are handled.
    /// </summary>
    private static JsonPropertyInfo[] EntitiPropInit(JsonSerializerOptions options)
    {
        // The size must equal the number of infoN entries below; an extra member written past
        // index 9 would throw IndexOutOfRangeException.
        var properties = new JsonPropertyInfo[10];
        // Converter and IgnoreCondition are null, so each member gets the default converter and
        // ignore rule from the options; JsonPropertyName is null, so the JSON name comes from
        // PropertyName after any naming policy on the options.
        var info0 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).Id,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null
        };
        // The type argument must match the member type, int? here, or the getter and setter
        // lambdas would not compile against it.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info0);
        var info1 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UserId,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UserId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserId",
            JsonPropertyName = null
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info1);
        // UsageDate is the one DateTimeOffset? member; every other member except WatchTime is
        // int?.
        var info2 = new JsonPropertyInfoValues<Nullable<DateTimeOffset>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UsageDate,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UsageDate = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UsageDate",
            JsonPropertyName = null
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<Nullable<DateTimeOffset>>(options, info2);
        var info3 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UsageDay,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).UsageDay = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UsageDay",
            JsonPropertyName = null
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info3);
        var info4 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ContentId,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ContentId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ContentId",
            JsonPropertyName = null
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info4);
        var info5 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ProductId,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ProductId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ProductId",
            JsonPropertyName = null
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info5);
        var info6 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ActivationId,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).ActivationId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ActivationId",
            JsonPropertyName = null
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info6);
        var info7 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).Opens,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).Opens = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Opens",
            JsonPropertyName = null
        };
        properties[7] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info7);
        // WatchTime is the one double? member, so it goes through the Double converter rather than
        // Int32.
        var info8 = new JsonPropertyInfoValues<Nullable<Double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).WatchTime,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).WatchTime = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WatchTime",
            JsonPropertyName = null
        };
        properties[8] = JsonMetadataServices.CreatePropertyInfo<Nullable<Double>>(options, info8);
        var info9 = new JsonPropertyInfoValues<Nullable<Int32>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObroZa.Shared.Dtos.Content.Entiti),
            Converter = null,
            Getter = static obj => ((ObroZa.Shared.Dtos.Content.Entiti)obj).TenantId,
            Setter = static (obj, value) => ((ObroZa.Shared.Dtos.Content.Entiti)obj).TenantId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TenantId",
            JsonPropertyName = null
        };
        properties[9] = JsonMetadataServices.CreatePropertyInfo<Nullable<Int32>>(options, info9);
        // The array has no gaps: indexes 0 to 9 are each filled once, Id first and TenantId last.
        return properties;
    }
    /// <summary>
    /// Direct writer for Entiti that skips the per-property metadata and writes straight to the
    /// Utf8JsonWriter.
    /// </summary>
    private void EntitiSerializeHandler(Utf8JsonWriter writer, ObroZa.Shared.Dtos.Content.Entiti value)
    {
        // A null Entiti becomes a JSON null rather than an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        // Every member is written with no null check, so a null member is still emitted as a name
        // with a null value; for example, an Entiti with only Id = 5 writes Id as 5 followed by
        // nine names whose values are null.
        writer.WriteStartObject();
        // Each name must be written before its value; the PropName_ fields hold the names ready to
        // write, so none is encoded per call.
        writer.WritePropertyName(PropName_Id);
        // Each value goes through the type info for its nullable type, which writes either the
        // number or null.
        JsonSerializer.Serialize(writer, value.Id, NullableInt32);
        writer.WritePropertyName(PropName_UserId);
        JsonSerializer.Serialize(writer, value.UserId, NullableInt32);
        writer.WritePropertyName(PropName_UsageDate);
        // UsageDate uses the DateTimeOffset? metadata, which writes its value as a JSON string.
        JsonSerializer.Serialize(writer, value.UsageDate, NullableDateTimeOffset);
        writer.WritePropertyName(PropName_UsageDay);
        JsonSerializer.Serialize(writer, value.UsageDay, NullableInt32);
        writer.WritePropertyName(PropName_ContentId);
        JsonSerializer.Serialize(writer, value.ContentId, NullableInt32);
        writer.WritePropertyName(PropName_ProductId);
        JsonSerializer.Serialize(writer, value.ProductId, NullableInt32);
        writer.WritePropertyName(PropName_ActivationId);
        JsonSerializer.Serialize(writer, value.ActivationId, NullableInt32);
        writer.WritePropertyName(PropName_Opens);
        JsonSerializer.Serialize(writer, value.Opens, NullableInt32);
        writer.WritePropertyName(PropName_WatchTime);
        // WatchTime is written through the Double? metadata, matching info8 in the initializer.
        JsonSerializer.Serialize(writer, value.WatchTime, NullableDouble);
        writer.WritePropertyName(PropName_TenantId);
        JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);
        // Closes the object opened at the start; the order of members here matches the order in
        // EntitiPropInit.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Typed accessor for EntityUsageResponse metadata, cached in _EntityUsageResponse on first
    /// read just like Entiti.
    /// </summary>
    public JsonTypeInfo<ObroZa.Shared.Dtos.Content.EntityUsageResponse> EntityUsageResponse
    {
        get => _EntityUsageResponse ??= (JsonTypeInfo<ObroZa.Shared.Dtos.Content.EntityUsageResponse>)Options.GetTypeInfo(typeof(ObroZa.Shared.Dtos.Content.EntityUsageResponse));
    }

    /// <summary>
    /// Follows the same steps as Create_Entiti: use a converter from the options if one exists,
    /// otherwise describe the object with a parameterless constructor, deferred properties and a
    /// direct writer.
    /// </summary>
    private JsonTypeInfo<ObroZa.Shared.Dtos.Content.EntityUsageResponse> Create_EntityUsageResponse(JsonSerializerOptions options)
    {
        // With a converter for EntityUsageResponse on the options, the object description below is
        // skipped entirely.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ObroZa.Shared.Dtos.Content.EntityUsageResponse>(options, out JsonTypeInfo<ObroZa.Shared.Dtos.Content.EntityUsageResponse> jsonTypeInfo))
        {
            JsonObjectInfoValues<ObroZa.Shared.Dtos.Content.EntityUsageResponse> objectInfo = new JsonObjectInfoValues<ObroZa.Shared.Dtos.Content.EntityUsageResponse>
            {
                ObjectCreator = () => new ObroZa.Shared.Dtos.Content.EntityUsageResponse(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => EntityUsageResponsePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = EntityUsageResponseSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ObroZa.Shared.Dtos.Content.EntityUsageResponse>(options, objectInfo);
            // Leaves number handling to the options, as for Entiti.
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks the metadata, whichever branch produced it, as coming from this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
