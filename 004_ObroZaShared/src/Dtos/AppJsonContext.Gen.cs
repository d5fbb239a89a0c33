/*
 * Supplies System.Text.Json serialization metadata for a set of DTOs so that they can be written
 * and read without reflection. Each DTO has a public JsonTypeInfo property that resolves its
 * metadata once through Options.GetTypeInfo and caches it in a backing field. A Create_ method
 * builds the object metadata from three pieces: a parameterless constructor, a PropInit method
 * describing each property with a typed getter and setter, and a SerializeHandler that writes the
 * JSON directly. The PropInit array order and the handler's write order list the same properties
 * in the same sequence, so both paths produce the same property layout.
 */
namespace ObroZa.Shared.Dtos;

#nullable disable annotations // Generated code enables annotations for nullable types

#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable CS8601 // Possible null reference assignment.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8604 // Possible null reference argument.
#pragma warning disable CS8605 // Unboxing a possibly null value.
#pragma warning disable CS8607 // A possible null value may not be permitted for type argument to type parameter.
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor
#pragma warning disable CS8619 // Nullability of reference types in value doesn't match target type.
#pragma warning disable CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types.
#pragma warning disable CS8622 // Nullability of reference types in value doesn't match the target type.
#pragma warning disable CS9264 // Non-nullable property must contain a non-null value when exiting constructor. Consider adding the 'required' modifier or declaring as nullable.
#pragma warning disable SYSLIB1100 // The 'GetUninitializedObject' method is unsupported for runtime-determined types.
#pragma warning disable SYSLIB1101 // Target type is annotated with one or more annotations that are incompatible with the 'GetUninitializedObject' method.
#pragma warning disable SYSLIB1102 // Target type's base type is annotated with one or more annotations that are incompatible with the 'GetUninitializedObject' method.

public partial class AppJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the eight property descriptors for Entity, which the serializer uses when it reads
    /// JSON or writes without the direct handler; the getter and setter lambdas cast the boxed
    /// object back to Entity, so they only work on Entity instances.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EntityPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled below: adding a property without
        // raising it throws IndexOutOfRangeException, and raising it without filling the slot
        // leaves a null entry.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

        // Activation is a nested DTO, and with Converter left null its converter comes from the
        // options, so its shape is described by its own type metadata and not here.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::ObroZa.Shared.Dtos.Activation>
        {
            // PropertyName is both the CLR member name and, because JsonPropertyName is null, the
            // JSON key, subject to any naming policy in the options; IgnoreCondition and
            // NumberHandling at default defer to the options as well.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).Activation,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).Activation = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Activation",
            JsonPropertyName = null
        };
        // CreatePropertyInfo binds the values to these options, so the descriptor is valid only
        // for the same options instance that requested the type.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        // ProductName through ProductImage are plain strings; a JSON null sets the property to
        // null rather than being rejected.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).ProductName,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).ProductName = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProductName",
            JsonPropertyName = null
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).Serialkey,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).Serialkey = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Serialkey",
            JsonPropertyName = null
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).ScoreMessage,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).ScoreMessage = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ScoreMessage",
            JsonPropertyName = null
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).ProductImage,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).ProductImage = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProductImage",
            JsonPropertyName = null
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

        // MarksObtained, OutOfMarks and CourseCompletionPercentage are nullable doubles, so a JSON
        // null or a missing key leaves them null and a number such as 87.5 becomes 87.5.
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).MarksObtained,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).MarksObtained = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MarksObtained",
            JsonPropertyName = null
        };
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).OutOfMarks,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).OutOfMarks = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "OutOfMarks",
            JsonPropertyName = null
        };
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

        var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Entity),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Entity)obj).CourseCompletionPercentage,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Entity)obj).CourseCompletionPercentage = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CourseCompletionPercentage",
            JsonPropertyName = null
        };
        // Index 7 is the last slot of the eight-element array, so every slot is filled before the
        // array is returned.
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
        return properties;
    }

    /// <summary>
    /// Writes an Entity straight to the writer, in the same order as EntityPropInit lists the
    /// properties; this avoids the per-property metadata walk when the serializer chooses this
    /// path.
    /// </summary>
    private void EntitySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.Entity value)
    {
        // A null Entity, for example one nested inside another object, becomes the JSON literal
        // null instead of an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // The key is written first because ActivationSerializeHandler writes only a value, either
        // an object or null, and never a key of its own.
        writer.WritePropertyName(PropName_Activation);
        ActivationSerializeHandler(writer, value.Activation);
        // Utf8JsonWriter.WriteString writes null when the string value is null, so a null
        // ProductName comes out as "ProductName":null and not as an omitted key.
        writer.WriteString(PropName_ProductName, value.ProductName);
        writer.WriteString(PropName_Serialkey, value.Serialkey);
        writer.WriteString(PropName_ScoreMessage, value.ScoreMessage);
        writer.WriteString(PropName_ProductImage, value.ProductImage);
        // Nullable doubles go through the NullableDouble type info, which writes null for an empty
        // value and a JSON number otherwise; the key is written separately because Serialize here
        // writes only the value.
        writer.WritePropertyName(PropName_MarksObtained);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.MarksObtained, NullableDouble);
        writer.WritePropertyName(PropName_OutOfMarks);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.OutOfMarks, NullableDouble);
        writer.WritePropertyName(PropName_CourseCompletionPercentage);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.CourseCompletionPercentage, NullableDouble);
        // Closes the object opened by WriteStartObject; each property in between writes exactly
        // one key and one value, so the output stays balanced.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Returns the metadata for EqualityfilterforActivation, resolving it through Options on first
    /// use and reusing the cached value afterwards.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.EqualityfilterforActivation> EqualityfilterforActivation
    {
        // The ?? check means GetTypeInfo runs only while the field is null; the cast assumes
        // Options returns the generic JsonTypeInfo for exactly this type.
        get => _EqualityfilterforActivation ?? (_EqualityfilterforActivation = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.EqualityfilterforActivation>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.EqualityfilterforActivation)));
    }

    /// <summary>
    /// Produces the metadata that Options.GetTypeInfo asks for when it resolves
    /// EqualityfilterforActivation with these options.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.EqualityfilterforActivation> Create_EqualityfilterforActivation(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When TryGetTypeInfoForRuntimeCustomConverter supplies type info, that info is used as
        // is; only when it returns false is the object metadata built from the pieces below.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.EqualityfilterforActivation>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.EqualityfilterforActivation> jsonTypeInfo))
        {
            // ObjectCreator calls the parameterless constructor before deserialization sets
            // properties; PropertyMetadataInitializer captures the options argument so the
            // property descriptors are bound to the same options as the type info.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ObroZa.Shared.Dtos.EqualityfilterforActivation> objectInfo = new()
            {
                ObjectCreator = static () => new global::ObroZa.Shared.Dtos.EqualityfilterforActivation(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => EqualityfilterforActivationPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = EqualityfilterforActivationSerializeHandler
            };
            // CreateObjectInfo combines the creator, the property initializer and the serialize
            // handler into the type info the serializer works with.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.EqualityfilterforActivation>(options, objectInfo);
            // Default NumberHandling means numbers follow the options' setting, so quoted numbers
            // are accepted or written only if the options allow it.
            jsonTypeInfo.NumberHandling = default;
        }

        // Setting OriginatingResolver to this context records which resolver produced the info, on
        // both branches of the check above.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the two properties of EqualityfilterforActivation in the order that
    /// EqualityfilterforActivationSerializeHandler writes them.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EqualityfilterforActivationPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Two slots, one per property described below; the count must change together with the
        // descriptors.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

        // ActivationId is a non-nullable int, so a JSON null for it cannot be stored, and a
        // missing key leaves whatever value the parameterless constructor set.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.EqualityfilterforActivation),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.EqualityfilterforActivation)obj).ActivationId,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EqualityfilterforActivation)obj).ActivationId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ActivationId",
            JsonPropertyName = null
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        // ContentID is a nullable int, so a JSON null or a missing key both leave it null.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.EqualityfilterforActivation),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.EqualityfilterforActivation)obj).ContentID,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.EqualityfilterforActivation)obj).ContentID = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ContentID",
            JsonPropertyName = null
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
        return properties;
    }

    /// <summary>
    /// Writes EqualityfilterforActivation directly, with the null check first so a null reference
    /// becomes JSON null.
    /// </summary>
    private void EqualityfilterforActivationSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.EqualityfilterforActivation value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // WriteNumber always emits a number here because an int cannot be null; an unset
        // ActivationId is written as 0.
        writer.WriteNumber(PropName_ActivationId, value.ActivationId);
        // ContentID goes through the NullableInt32 type info after its key, giving null when it
        // has no value and a number such as 42 otherwise.
        writer.WritePropertyName(PropName_ContentID);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.ContentID, NullableInt32);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Returns the cached metadata for ConfirmEmailRequestDto, resolving it through Options only on
    /// the first call.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto> ConfirmEmailRequestDto
    {
        get => _ConfirmEmailRequestDto ?? (_ConfirmEmailRequestDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto)));
    }

    /// <summary>
    /// Follows the same build-or-reuse sequence as Create_EqualityfilterforActivation, but for
    /// ConfirmEmailRequestDto and its handler.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto> Create_ConfirmEmailRequestDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Type info from TryGetTypeInfoForRuntimeCustomConverter replaces the whole object
        // description when the method returns true.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto> objectInfo = new()
            {
                ObjectCreator = static () => new global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ConfirmEmailRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = ConfirmEmailRequestDtoSerializeHandler
            };
            // The resulting info joins the parameterless constructor,
            // ConfirmEmailRequestDtoPropInit and ConfirmEmailRequestDtoSerializeHandler.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = default;
        }

        // OriginatingResolver is set on both branches so the info always points back to this
        // context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the Email and Token string properties of ConfirmEmailRequestDto, in the order the
    /// serialize handler writes them.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConfirmEmailRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Two slots match the two descriptors below.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

        // Email has no custom converter or JSON name, so its key and string handling come from the
        // options.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto)obj).Email,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto)obj).Email = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Email",
            JsonPropertyName = null
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

        // Token is described like Email; a JSON null for it sets the property to null.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto),
            Converter = null,
            Getter = static obj => ((global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto)obj).Token,
            Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto)obj).Token = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Token",
            JsonPropertyName = null
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
        return properties;
    }

    /// <summary>
    /// Writes ConfirmEmailRequestDto as a two-key object, or as JSON null when the reference itself
    /// is null.
    /// </summary>
    private void ConfirmEmailRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Both keys are always present in the output; a null Email or Token is written as a null
        // value, not skipped.
        writer.WriteString(PropName_Email, value.Email);
        writer.WriteString(PropName_Token, value.Token);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Returns the metadata for EditUserDto, resolving it through Options on first access and
    /// caching the result in the backing field.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.EditUserDto> EditUserDto
    {
        get => _EditUserDto ?? (_EditUserDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.Identity.EditUserDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.Identity.EditUserDto)));
    }
}
