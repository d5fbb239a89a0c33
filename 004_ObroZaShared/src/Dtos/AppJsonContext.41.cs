/*
 * Supplies System.Text.Json contract metadata for three Serenity types: the ColumnSelection enum,
 * the ListRequest paging and filter object, and ListResponse closed over MinSupportVersion. Each
 * Create_ method first asks the options whether a converter registered at runtime already handles
 * the type. Only when none does, it builds metadata: an enum converter for ColumnSelection, or
 * object metadata whose property list comes later from a PropInit method. Every result records
 * this context as its originating resolver. The public ListRequest and
 * ListResponseMinSupportVersion properties fetch the type info through Options once and keep it in
 * a backing field for later calls.
 */
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.PushNotification;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using ObroZa.Shared.Requests;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

public partial class AppJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Builds the type info for ColumnSelection: a converter registered at runtime if the options
    /// have one, otherwise the library's enum converter.
    /// </summary>
    private JsonTypeInfo<global::Serenity.Services.ColumnSelection> Create_ColumnSelection(JsonSerializerOptions options)
    {
        // A converter added to the options at runtime takes precedence over the built-in handling;
        // when one is found, jsonTypeInfo already wraps it and the block below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Serenity.Services.ColumnSelection>(options, out JsonTypeInfo<global::Serenity.Services.ColumnSelection> jsonTypeInfo))
        {
            // GetEnumConverter requires an enum type, so ColumnSelection is read and written by
            // the library's enum converter, which with default options uses the underlying number
            // rather than the member name.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Serenity.Services.ColumnSelection>(options, JsonMetadataServices.GetEnumConverter<global::Serenity.Services.ColumnSelection>(options));
        }

        // Set on both branches, so even the runtime-converter case reports this context as the
        // resolver that produced the metadata.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<global::Serenity.Services.ListRequest> ListRequest => _ListRequest ?? (_ListRequest = (JsonTypeInfo<global::Serenity.Services.ListRequest>)Options.GetTypeInfo(typeof(global::Serenity.Services.ListRequest)));

    /// <summary>
    /// Builds object metadata for ListRequest unless a runtime converter in the options already
    /// covers the type, and then stamps this context on the result.
    /// </summary>
    private JsonTypeInfo<global::Serenity.Services.ListRequest> Create_ListRequest(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Serenity.Services.ListRequest>(options, out JsonTypeInfo<global::Serenity.Services.ListRequest> jsonTypeInfo))
        {
            // Only the parameterless constructor is offered, so deserialization creates an empty
            // ListRequest and then assigns each property found in the JSON through its setter. The
            // property list is built lazily by the PropertyMetadataInitializer delegate, not here.
            JsonObjectInfoValues<global::Serenity.Services.ListRequest> objectInfo = new JsonObjectInfoValues<global::Serenity.Services.ListRequest>
            {
                // Properties absent from the JSON keep whatever values this constructor gives
                // them.
                ObjectCreator = () => new global::Serenity.Services.ListRequest(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ListRequestPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = null
            };

            // SerializeHandler is null, so there is no fast path: both reading and writing walk
            // the property list from ListRequestPropInit.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Serenity.Services.ListRequest>(options, objectInfo);
            // Null leaves number handling to the options-wide setting instead of fixing one for
            // this type.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Builds the eleven property descriptors for ListRequest. Each static getter and setter casts
    /// the boxed object to ListRequest, so handing them any other type throws an invalid cast. It
    /// runs only when the initializer delegate above is invoked, which happens the first time the
    /// property list is needed.
    /// </summary>
    private static JsonPropertyInfo[] ListRequestPropInit(JsonSerializerOptions options)
    {
        // The size must equal the number of filled slots, 0 through 10; adding a property needs
        // both a larger size and a new slot, since any unfilled slot would stay null.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[11];

        // Every descriptor leaves JsonPropertyName null, so the JSON name is PropertyName passed
        // through the options' naming policy; with a camel-case policy, Skip is written as skip.
        JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).Skip,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).Skip = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Skip",
            JsonPropertyName = null
        };

        // Skip and Take have no converter and no number handling of their own, so a JSON string
        // such as "10" is rejected unless the options allow reading numbers from strings.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        JsonPropertyInfoValues<int> info1 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).Take,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).Take = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Take",
            JsonPropertyName = null
        };

        properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

        // Declared over string? while CreatePropertyInfo below uses string; nullable annotations
        // do not change the runtime type, so the two match.
        JsonPropertyInfoValues<string?> info2 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).ContainsText,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).ContainsText = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ContainsText",
            JsonPropertyName = null
        };

        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).ContainsField,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).ContainsField = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ContainsField",
            JsonPropertyName = null
        };

        properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        // IncludeDeleted and ExcludeTotalCount are plain bools, so JSON true or false is expected
        // and a missing value leaves the constructor's value.
        JsonPropertyInfoValues<bool> info4 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).IncludeDeleted,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).IncludeDeleted = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IncludeDeleted",
            JsonPropertyName = null
        };

        properties[4] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

        JsonPropertyInfoValues<bool> info5 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).ExcludeTotalCount,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).ExcludeTotalCount = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ExcludeTotalCount",
            JsonPropertyName = null
        };

        properties[5] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

        // Values are typed object, so on write each value is serialized by its runtime type, and
        // on read the library produces JsonElement values by default rather than numbers or
        // strings.
        JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, object?>?> info6 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, object?>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).EqualityFilter,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).EqualityFilter = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EqualityFilter",
            JsonPropertyName = null
        };

        properties[6] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, object?>>(options, info6);

        // No per-property converter is given, so this property uses whatever metadata the options
        // resolve for ColumnSelection, such as the enum handling built in Create_ColumnSelection.
        JsonPropertyInfoValues<global::Serenity.Services.ColumnSelection> info7 = new JsonPropertyInfoValues<global::Serenity.Services.ColumnSelection>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).ColumnSelection,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).ColumnSelection = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ColumnSelection",
            JsonPropertyName = null
        };

        properties[7] = JsonMetadataServices.CreatePropertyInfo<global::Serenity.Services.ColumnSelection>(options, info7);

        // Unlike the other properties, IncludeColumns gets a fixed converter. It is checked
        // through ExpandConverter against the options.
        JsonPropertyInfoValues<global::System.Collections.Generic.HashSet<string>?> info8 = new JsonPropertyInfoValues<global::System.Collections.Generic.HashSet<string>?>
        {
            // A property-level converter takes precedence, so any HashSet<string> converter
            // registered in the options is not used for this property.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = (JsonConverter<global::System.Collections.Generic.HashSet<string>?>)ExpandConverter(typeof(global::System.Collections.Generic.HashSet<string>), new Serenity.JsonConverters.HashSetStringJsonConverter(), options, true),
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).IncludeColumns,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).IncludeColumns = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IncludeColumns",
            JsonPropertyName = null
        };

        properties[8] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.HashSet<string>>(options, info8);

        // ExcludeColumns receives its own new HashSetStringJsonConverter instance, set up exactly
        // as for IncludeColumns.
        JsonPropertyInfoValues<global::System.Collections.Generic.HashSet<string>?> info9 = new JsonPropertyInfoValues<global::System.Collections.Generic.HashSet<string>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = (JsonConverter<global::System.Collections.Generic.HashSet<string>?>)ExpandConverter(typeof(global::System.Collections.Generic.HashSet<string>), new Serenity.JsonConverters.HashSetStringJsonConverter(), options, true),
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).ExcludeColumns,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).ExcludeColumns = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ExcludeColumns",
            JsonPropertyName = null
        };

        properties[9] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.HashSet<string>>(options, info9);

        // Sort has no converter, so each array element is read and written through the options'
        // metadata for SortBy, and a JSON null leaves the array null.
        JsonPropertyInfoValues<global::Serenity.Services.SortBy[]?> info10 = new JsonPropertyInfoValues<global::Serenity.Services.SortBy[]?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Serenity.Services.ListRequest),
            Converter = null,
            Getter = static obj => ((global::Serenity.Services.ListRequest)obj).Sort,
            Setter = static (obj, value) => ((global::Serenity.Services.ListRequest)obj).Sort = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Sort",
            JsonPropertyName = null
        };

        // Fills the last slot, which completes the eleven entries sized at the top.
        properties[10] = JsonMetadataServices.CreatePropertyInfo<global::Serenity.Services.SortBy[]>(options, info10);

        return properties;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>> ListResponseMinSupportVersion => _ListResponseMinSupportVersion ?? (_ListResponseMinSupportVersion = (JsonTypeInfo<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>>)Options.GetTypeInfo(typeof(global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>)));

    /// <summary>
    /// Builds object metadata for ListResponse of MinSupportVersion in the same way as for
    /// ListRequest, adding a dedicated serialize handler.
    /// </summary>
    private JsonTypeInfo<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>> Create_ListResponseMinSupportVersion(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>>(options, out JsonTypeInfo<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>> jsonTypeInfo))
        {
            // The difference from ListRequest is the SerializeHandler: when the options are
            // compatible with this context, writing can call that handler directly instead of
            // visiting properties one by one, while reading still uses the property list.
            JsonObjectInfoValues<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>> objectInfo = new JsonObjectInfoValues<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>>
            {
                // This metadata applies only to ListResponse closed over MinSupportVersion; a
                // response over another item type needs its own entry.
                ObjectCreator = () => new global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ListResponseMinSupportVersionPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                SerializeHandler = ListResponseMinSupportVersionSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Serenity.Services.ListResponse<global::ObroZa.Shared.Dtos.MinSupportVersion>>(options, objectInfo);
            // As for ListRequest, number handling is left to the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Stamped on both branches so the returned info always names this context as its resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
