/*
 * Writes and describes the JSON form of three exam DTO types for System.Text.Json, as one part of
 * the partial ExamJsonContext class. MCQExamDtoSerializeHandler writes an exam object straight to
 * a Utf8JsonWriter. It hands nullable scalars to JsonSerializer with the matching nullable type
 * info, and hands nested lists to the list handlers of this context. For QuestionOptionsDto and
 * QuestionsDto, a public property resolves the type info once through Options and caches it. Each
 * Create_ method either takes a runtime custom converter from the options or builds object
 * metadata that points at a property initializer and a fast-path serialize handler.
 */
#nullable enable annotations

#pragma warning disable 219 // Unused variable

namespace ObroZa.Shared.Dtos
{
    using global::ObroZa.Shared.Dtos.DrateTo;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Source-generated JSON serialization context for types in namespace ObroZa.Shared.Dtos.DrateTo
    /// </summary>
    public partial class ExamJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes one exam as a JSON object with its members in a fixed order. The three list
        /// members go to this context's list serialize handlers instead of being resolved through
        /// JsonSerializer on each call.
        /// </summary>
        private void MCQExamDtoSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.DrateTo.MCQExamDto? value)
        {
            // A null exam becomes the JSON literal null with no surrounding object, so a caller
            // writing inside an array or property still gets one valid value token.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Id is written as a plain number, so it is never null. The string members below use
            // WriteString, which writes JSON null when the string is null.
            writer.WriteNumber(PropName_id, value.Id);

            writer.WriteString(PropName_code, value.Code);

            writer.WriteString(PropName_name, value.Name);

            writer.WriteString(PropName_examName, value.ExamName);

            // Each nullable member is written as a name followed by a separate Serialize call with
            // the nullable type info. A missing value comes out as null, and a present one, for
            // example 3, comes out as 3.
            writer.WritePropertyName(PropName_eExamType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EExamType, NullableInt32);

            writer.WriteString(PropName_instruction, value.Instruction);

            writer.WritePropertyName(PropName_negativeMarks);
            // NegativeMarks and MaxMarks use the nullable Single type info, so a fractional mark
            // such as 0.25 is written as a number and is not truncated.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.NegativeMarks, NullableSingle);

            writer.WritePropertyName(PropName_maxMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MaxMarks, NullableSingle);

            writer.WritePropertyName(PropName_eNavigation);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ENavigation, NullableInt32);

            writer.WritePropertyName(PropName_questionNavigation);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.QuestionNavigation, NullableInt32);

            writer.WritePropertyName(PropName_optionsPattern);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OptionsPattern, NullableInt32);

            writer.WritePropertyName(PropName_resultType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ResultType, NullableInt32);

            writer.WritePropertyName(PropName_durationInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DurationInSeconds, NullableInt32);

            writer.WritePropertyName(PropName_disableEdit);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DisableEdit, NullableBoolean);

            writer.WritePropertyName(PropName_isActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsActive, NullableInt32);

            writer.WritePropertyName(PropName_tenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);

            // WritePropertyName must come first because the list handler is handed only the value.
            // With validation on, writing a value inside an object without a name makes the writer
            // throw.
            writer.WritePropertyName(PropName_questions);
            ListQuestionsDtoSerializeHandler(writer, value.Questions);

            writer.WritePropertyName(PropName_questionOptions);
            ListQuestionOptionsDtoSerializeHandler(writer, value.QuestionOptions);

            writer.WritePropertyName(PropName_examSection);
            ListExamSectionSerializeHandler(writer, value.ExamSection);

            writer.WritePropertyName(PropName_insertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InsertUserId, NullableInt32);

            writer.WritePropertyName(PropName_insertDate);
            // Dates go through the nullable DateTimeOffset type info, so their text format is
            // whatever that type info's converter produces.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InsertDate, NullableDateTimeOffset);

            writer.WritePropertyName(PropName_s3Version);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.S3Version, NullableInt32);

            // S3FilePath is a plain string, so it is written directly and becomes null when unset.
            writer.WriteString(PropName_s3FilePath, value.S3FilePath);

            writer.WritePropertyName(PropName_updateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.UpdateUserId, NullableInt32);

            writer.WritePropertyName(PropName_updateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.UpdateDate, NullableDateTimeOffset);

            // Closes the object opened by WriteStartObject. On the non-null path each start has
            // exactly one matching end.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto> QuestionOptionsDto
        {
            // The first read resolves the type info through Options and stores it in the backing
            // field. Later reads return that cached instance without another lookup.
            get => _QuestionOptionsDto ??= (JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto));
        }

        private JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto> Create_QuestionOptionsDto(JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this type, that converter's type info is
            // used and the object metadata is skipped. Otherwise the metadata is built from the
            // parameterless constructor, the property list and the fast-path handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto> jsonTypeInfo))
            {
                // The property initializer ignores its argument and uses the captured options. The
                // six property entries are therefore built against the same options that this type
                // info belongs to, and only when the metadata first needs them.
                JsonObjectInfoValues<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QuestionOptionsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = QuestionOptionsDtoSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto>(options, objectInfo);
                // A null NumberHandling leaves the reading and writing of numbers to the
                // options-level setting.
                jsonTypeInfo.NumberHandling = null;
            }
            // This is set on both paths, including the custom-converter one, so the returned type
            // info records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] QuestionOptionsDtoPropInit(JsonSerializerOptions options)
        {
            // The array has exactly six slots, filled at indexes 0 to 5 below. Adding a member
            // means changing the size and the indexes together.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[6];

            // PropertyName is the CLR name and JsonPropertyName is null. On the metadata path, the
            // JSON name therefore comes from the options' naming policy if one is set, and
            // otherwise from the CLR name.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).Id,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).QuestionId,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).QuestionId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QuestionId",
                JsonPropertyName = null
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).QuestionOption,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).QuestionOption = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QuestionOption",
                JsonPropertyName = null
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // IsCorrect is a nullable bool, so reading accepts true, false or null for it.
            var info3 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).IsCorrect,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).IsCorrect = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCorrect",
                JsonPropertyName = null
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Color has a getter but no setter. It is written out, but when JSON is read it is
            // left untouched.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).Color,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Color",
                JsonPropertyName = null
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // IsProperty is false here, so BorderColor is described as a public field rather than
            // a property. It still has both a getter and a setter, so it is read and written like
            // the others.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto),
                Converter = null,
                Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).BorderColor,
                Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto)obj).BorderColor = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BorderColor",
                JsonPropertyName = null
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            return properties;
        }

        /// <summary>
        /// This is the fast-path writer that the metadata points to. It emits the fixed property
        /// order id, questionId, questionOption, isCorrect, color, borderColor, independent of the
        /// metadata array order.
        /// </summary>
        private void QuestionOptionsDtoSerializeHandler(Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto? value)
        {
            // Null becomes the JSON null literal, the same as in the exam handler.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_id, value.Id);

            writer.WriteNumber(PropName_questionId, value.QuestionId);

            writer.WriteString(PropName_questionOption, value.QuestionOption);

            writer.WritePropertyName(PropName_isCorrect);
            // IsCorrect goes through the nullable Boolean type info, so a null value is written as
            // null rather than omitted.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsCorrect, NullableBoolean);

            writer.WriteString(PropName_color, value.Color);

            // Unlike the neighbouring members, this name is passed as a plain string instead of a
            // PropName_ value. The writer therefore has to escape and transcode it to UTF-8 on
            // every call.
            writer.WriteString("borderColor", value.BorderColor);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto> QuestionsDto
        {
            // This follows the same lazy caching as the QuestionOptionsDto property. It resolves
            // once through Options and then returns the stored instance.
            get => _QuestionsDto ??= (JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto));
        }

        private JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto> Create_QuestionsDto(JsonSerializerOptions options)
        {
            // A custom converter found in the options takes precedence here too. Otherwise the
            // object metadata uses QuestionsDtoPropInit for the members and
            // QuestionsDtoSerializeHandler for fast writing.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QuestionsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = QuestionsDtoSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // The resolver is set after either branch, so the returned type info always names this
            // context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
