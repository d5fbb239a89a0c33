/*
 * Supplies System.Text.Json metadata for ExamQuestionsDto and ExamSection, so this serializer
 * context can read and write them without reflection. ExamQuestionsDtoPropInit describes the
 * thirteen DTO properties with static getter and setter lambdas, which the serializer uses for
 * reading and for any metadata-driven path. ExamQuestionsDtoSerializeHandler writes the same
 * properties in the same order straight to a Utf8JsonWriter. The ExamSection property caches type
 * info that Options resolves through this context. Create_ExamSection builds that info from
 * ExamSectionPropInit and ExamSectionSerializeHandler unless a runtime converter takes over.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace ObroZa.Shared.Dtos;

public partial class ExamJsonContext : JsonSerializerContext
{
	/// <summary>
	/// Returns one descriptor per property, in the order the writer below emits them. PropertyName
	/// holds the property name, and with JsonPropertyName left null the JSON name comes from that
	/// name and the options' naming policy. A null Converter means the converter is resolved from
	/// the options for the property type. Each getter and setter casts obj to ExamQuestionsDto, so
	/// it must only receive that type.
	/// </summary>
	private static JsonPropertyInfo[] ExamQuestionsDtoPropInit(JsonSerializerOptions options) =>
	[
		JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Id,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Id = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "Id",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).ExamId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).ExamId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "ExamId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).QuestionId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).QuestionId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "QuestionId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).ExamSectionId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).ExamSectionId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "ExamSectionId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<float?>(options, new JsonPropertyInfoValues<float?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).SortOrder,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).SortOrder = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "SortOrder",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<float?>(options, new JsonPropertyInfoValues<float?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Marks,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Marks = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "Marks",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).CourseId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).CourseId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "CourseId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int?>(options, new JsonPropertyInfoValues<int?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).IsActive,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).IsActive = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "IsActive",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int?>(options, new JsonPropertyInfoValues<int?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).TenantId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).TenantId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "TenantId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<bool?>(options, new JsonPropertyInfoValues<bool?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).IsNegativeMarkingApplicable,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).IsNegativeMarkingApplicable = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "IsNegativeMarkingApplicable",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Question,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).Question = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "Question",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<int?>(options, new JsonPropertyInfoValues<int?>()
		{
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).InsertUserId,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).InsertUserId = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "InsertUserId",
			JsonPropertyName = null
		}),
		JsonMetadataServices.CreatePropertyInfo<global::System.DateTimeOffset?>(options, new JsonPropertyInfoValues<global::System.DateTimeOffset?>()
		{
			// InsertDate is the only date property. As a DateTimeOffset? it reads and writes a
			// JSON null when no value is set.
			IsProperty = true,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto),
			Converter = null,
			Getter = static obj => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).InsertDate,
			Setter = static (obj, value) => ((ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto)obj).InsertDate = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "InsertDate",
			JsonPropertyName = null
		}),
	];

	/// <summary>
	/// Writes the DTO as one JSON object. Non-nullable ints go through WriteNumber directly.
	/// Nullable values are passed to JsonSerializer.Serialize with this context's nullable type
	/// info, which writes either the number or null. A property added to the DTO must be added both
	/// here and in ExamQuestionsDtoPropInit.
	/// </summary>
	private void ExamQuestionsDtoSerializeHandler(Utf8JsonWriter writer, ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto? value)
	{
		// A null DTO becomes the literal null instead of an empty object, and no properties are
		// written.
		if (value == null)
		{
			writer.WriteNullValue();
			return;
		}

		// Everything between WriteStartObject and WriteEndObject is one object, so each property
		// must be written by a matched name-and-value call inside it.
		writer.WriteStartObject();

		// These four ints are never null, so a default of 0 is written as 0; for example Id 5
		// writes the id property with value 5.
		writer.WriteNumber(PropName_id, value.Id);
		writer.WriteNumber(PropName_examId, value.ExamId);
		writer.WriteNumber(PropName_questionId, value.QuestionId);
		writer.WriteNumber(PropName_examSectionId, value.ExamSectionId);
		// WritePropertyName opens the slot that the following Serialize call fills. Dropping
		// either call leaves the writer with a name but no value, or a value but no name.
		writer.WritePropertyName(PropName_sortOrder);
		// SortOrder is a float?. A value of 1.5 writes 1.5, and an unset value writes null.
		JsonSerializer.Serialize(writer, value.SortOrder, NullableSingle);
		writer.WritePropertyName(PropName_marks);
		JsonSerializer.Serialize(writer, value.Marks, NullableSingle);
		// CourseId is a plain int, so it skips the nullable path and is written directly, like the
		// ids above.
		writer.WriteNumber(PropName_courseId, value.CourseId);
		writer.WritePropertyName(PropName_isActive);
		// IsActive is an int? rather than a bool, so it is written as a number such as 1 or 0, or
		// as null.
		JsonSerializer.Serialize(writer, value.IsActive, NullableInt32);
		writer.WritePropertyName(PropName_tenantId);
		JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);
		writer.WritePropertyName(PropName_isNegativeMarkingApplicable);
		// IsNegativeMarkingApplicable is a bool? and writes true, false or null.
		JsonSerializer.Serialize(writer, value.IsNegativeMarkingApplicable, NullableBoolean);
		// Question is the only string property. When it is null, WriteString emits a JSON null for
		// it.
		writer.WriteString(PropName_question, value.Question);
		writer.WritePropertyName(PropName_insertUserId);
		// InsertUserId and InsertDate follow the same pattern: name first, then a value or null.
		JsonSerializer.Serialize(writer, value.InsertUserId, NullableInt32);
		writer.WritePropertyName(PropName_insertDate);
		JsonSerializer.Serialize(writer, value.InsertDate, NullableDateTimeOffset);
		// Closes the object opened above, and the writer can then go on with whatever value
		// encloses this one.
		writer.WriteEndObject();
	}

	/// <summary>
	/// The type info is fetched on first use and stored in _ExamSection. Options.GetTypeInfo
	/// resolves it through this context, which ends in Create_ExamSection. The ??= is not atomic,
	/// so two threads on first use may each resolve it, and the last assignment is kept.
	/// </summary>
	public JsonTypeInfo<ObroZa.Shared.Dtos.DrateTo.ExamSection> ExamSection => _ExamSection ??= (JsonTypeInfo<ObroZa.Shared.Dtos.DrateTo.ExamSection>)Options.GetTypeInfo(typeof(ObroZa.Shared.Dtos.DrateTo.ExamSection));

	/// <summary>
	/// Builds ExamSection metadata for the given options. Property metadata is built lazily through
	/// ExamSectionPropInit, and writing uses ExamSectionSerializeHandler.
	/// </summary>
	private JsonTypeInfo<ObroZa.Shared.Dtos.DrateTo.ExamSection> Create_ExamSection(JsonSerializerOptions options)
	{
		// When the options carry a converter for ExamSection, that converter's type info is
		// returned and no object metadata is built.
		if (!TryGetTypeInfoForRuntimeCustomConverter<ObroZa.Shared.Dtos.DrateTo.ExamSection>(options, out JsonTypeInfo<ObroZa.Shared.Dtos.DrateTo.ExamSection> jsonTypeInfo))
		{
			// ExamSection is created with its parameterless constructor and then filled through
			// property setters, as there is no constructor-parameter metadata.
			JsonObjectInfoValues<ObroZa.Shared.Dtos.DrateTo.ExamSection> objectInfo = new()
			{
				ObjectCreator = () => new ObroZa.Shared.Dtos.DrateTo.ExamSection(),
				ObjectWithParameterizedConstructorCreator = null,
				PropertyMetadataInitializer = _ => ExamSectionPropInit(options),
				ConstructorParameterMetadataInitializer = null,
				SerializeHandler = ExamSectionSerializeHandler
			};

			// CreateObjectInfo ties the creator, the property initializer and the serialize
			// handler to these options.
			jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ObroZa.Shared.Dtos.DrateTo.ExamSection>(options, objectInfo);
			// The default leaves number handling unset at the type level, so reading and writing
			// numbers follows the options.
			jsonTypeInfo.NumberHandling = default;
		}

		// Set on both paths, so any returned type info names this context as the resolver it came
		// from.
		jsonTypeInfo.OriginatingResolver = this;
		// The caller receives either the converter-based info or the object info built above.
		return jsonTypeInfo;
	}
}
