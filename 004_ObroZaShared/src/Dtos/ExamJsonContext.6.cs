/*
 * Writes ExamAttemptSectionDto values to JSON with a fixed, hand-ordered writer routine, and
 * builds and caches the System.Text.Json metadata for ExamQuestionsDto as part of a
 * source-generated serializer context. The serialize handler emits one flat JSON object whose keys
 * come from the PropName_ fields. Non-nullable numbers and strings go straight to the writer,
 * while nullable values go through the context's Nullable* type infos so that missing values
 * become JSON null. The ExamQuestionsDto property resolves its metadata lazily through Options and
 * keeps it. Create_ExamQuestionsDto builds that metadata unless a runtime converter takes
 * precedence, then records this context as its originating resolver.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

#pragma warning disable 168 // variable declared but not used
#pragma warning disable 414 // private field assigned but not used
#pragma warning disable 219 // variable assigned but not used
#pragma warning disable 8765 // Nullability of type of parameter doesn't match overridden member (possibly because of nullability attributes).

namespace ObroZa.Shared.Dtos
{
    using global::ObroZa.Shared.Dtos.DrateTo;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class ExamJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// The DTO is serialized as a single JSON object whose key order is exactly the order of
        /// the writer calls below, so reordering these lines changes the output text. A null DTO
        /// produces JSON null rather than an empty object.
        /// </summary>
        private void ExamAttemptSectionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto value)
        {
            // Without this check, the first property read on value would throw for a null DTO.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // This opens the object, and it must stay balanced by the WriteEndObject at the end;
            // an early exit between the two would leave the writer mid-object.
            writer.WriteStartObject();
            // Utf8JsonWriter.WriteNumber has no overload for nullable numbers, so these four
            // identifiers are plain numeric properties and always appear as numbers, never as
            // null.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_examAttemptId, value.ExamAttemptId);
            writer.WriteNumber(PropName_examSectionId, value.ExamSectionId);
            writer.WriteNumber(PropName_examId, value.ExamId);
            // Serialize writes only a value, so the property name has to be written first. The
            // NullableDateTimeOffset info turns a null StartedAt into a null JSON value under the
            // startedAt key.
            writer.WritePropertyName(PropName_startedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_endedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EndedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_timeTakenInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TimeTakenInSeconds, NullableInt32);
            writer.WritePropertyName(PropName_marksObtained);
            // Marks use the Single info here, but section max marks use the Double info further
            // down. Changing a DTO property's numeric type requires switching the matching
            // Nullable* info passed here.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MarksObtained, NullableSingle);
            writer.WritePropertyName(PropName_eStatus);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EStatus, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptExamId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptExamId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptEStatus);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptEStatus, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptStartedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptStartedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptEndedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptEndedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptDurationInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptDurationInSeconds, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptMarksObtained);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptMarksObtained, NullableSingle);
            writer.WritePropertyName(PropName_examAttemptProductId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptProductId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptTeacherId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptTeacherId, NullableInt32);
            // WriteString writes a JSON null when the string is null, so string properties need no
            // separate nullable type info.
            writer.WriteString(PropName_examAttemptComment, value.ExamAttemptComment);
            writer.WritePropertyName(PropName_examAttemptDurationRemainedInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptDurationRemainedInSeconds, NullableInt32);
            writer.WriteString(PropName_examAttemptStudentSheet, value.ExamAttemptStudentSheet);
            writer.WriteString(PropName_examAttemptTeacherSheet, value.ExamAttemptTeacherSheet);
            writer.WriteString(PropName_examAttemptComments, value.ExamAttemptComments);
            writer.WritePropertyName(PropName_examAttemptAttemptIndex);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptAttemptIndex, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptIsActive, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptTenantId, NullableInt32);
            // The section-level fields start here. They are written after the exam-attempt fields,
            // in the same style of one name and one value per property.
            writer.WritePropertyName(PropName_examSectionExamId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionExamId, NullableInt32);
            writer.WriteString(PropName_examSectionName, value.ExamSectionName);
            writer.WriteString(PropName_examSectionInstruction, value.ExamSectionInstruction);
            writer.WritePropertyName(PropName_examSectionTotalNumberOfQuestions);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionTotalNumberOfQuestions, NullableInt32);
            writer.WritePropertyName(PropName_examSectionMandatoryQuestions);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionMandatoryQuestions, NullableInt32);
            writer.WritePropertyName(PropName_examSectionMaxMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionMaxMarks, NullableDouble);
            writer.WritePropertyName(PropName_examSectionDuration);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionDuration, NullableSingle);
            writer.WritePropertyName(PropName_examSectionIsTimed);
            // The boolean flag goes through NullableBoolean, so it becomes true, false or null. It
            // never collapses to false when absent.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionIsTimed, NullableBoolean);
            writer.WritePropertyName(PropName_examSectionSortOrder);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionSortOrder, NullableDouble);
            writer.WritePropertyName(PropName_examSectionParentId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionParentId, NullableInt32);
            writer.WriteString(PropName_examSectionNote, value.ExamSectionNote);
            writer.WritePropertyName(PropName_examSectionESectionPrefix);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionESectionPrefix, NullableInt32);
            writer.WritePropertyName(PropName_examSectionEQuestionPrefix);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionEQuestionPrefix, NullableInt32);
            writer.WritePropertyName(PropName_examSectionInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examSectionInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_examSectionUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examSectionUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_examSectionIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionIsActive, NullableInt32);
            writer.WritePropertyName(PropName_examSectionTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionTenantId, NullableInt32);
            // The exam-level fields start here, mixing direct string writes with nullable numeric,
            // boolean and date values.
            writer.WriteString(PropName_examCode, value.ExamCode);
            writer.WriteString(PropName_examName, value.ExamName);
            writer.WritePropertyName(PropName_examSearchTags);
            // ExamSearchTags is written through the NullableInt32 info, so it appears as a number
            // or null, not as text.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSearchTags, NullableInt32);
            writer.WritePropertyName(PropName_examEExamType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamEExamType, NullableInt32);
            writer.WriteString(PropName_examInstruction, value.ExamInstruction);
            writer.WritePropertyName(PropName_examNegativeMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamNegativeMarks, NullableSingle);
            writer.WritePropertyName(PropName_examMaxMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamMaxMarks, NullableDouble);
            writer.WritePropertyName(PropName_examENavigation);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamENavigation, NullableInt32);
            writer.WritePropertyName(PropName_examDurationInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamDurationInSeconds, NullableInt32);
            writer.WriteString(PropName_examPublicKey, value.ExamPublicKey);
            writer.WritePropertyName(PropName_examDisableEdit);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamDisableEdit, NullableBoolean);
            writer.WriteString(PropName_examQuestionPaperFile, value.ExamQuestionPaperFile);
            writer.WriteString(PropName_examModelAnswerFile, value.ExamModelAnswerFile);
            writer.WritePropertyName(PropName_examInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_examUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_examIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamIsActive, NullableInt32);
            writer.WritePropertyName(PropName_examTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamTenantId, NullableInt32);
            // This closes the object opened at the top of the method. After this call the writer
            // is back at the depth it had on entry.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read calls Options.GetTypeInfo, which resolves the type through the options'
        /// resolver chain. The ??= then keeps the result in _ExamQuestionsDto, so later reads skip
        /// that lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto> ExamQuestionsDto
        {
            get => _ExamQuestionsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto));
        }

        /// <summary>
        /// Builds the ExamQuestionsDto metadata for the given options. The result is either the
        /// metadata tied to a runtime custom converter or freshly generated object metadata; in
        /// both cases it is tagged with this context before returning.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto> Create_ExamQuestionsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter for ExamQuestionsDto, this returns metadata built
            // around that converter and the generated object description below is skipped
            // entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>(options, out JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto> jsonTypeInfo))
            {
                // These values describe how to build and write the type: a parameterless
                // constructor, no constructor-parameter binding, and property metadata produced on
                // demand.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>
                {
                    // Deserialization creates the instance through this empty constructor and then
                    // sets properties one by one. This requires ExamQuestionsDto to keep a public
                    // parameterless constructor.
                    ObjectCreator = () => new global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ExamQuestionsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = ExamQuestionsDtoSerializeHandler
                };

                // CreateObjectInfo combines the options with the description above into the typed
                // metadata object.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>(options, objectInfo);
                // A null NumberHandling sets no type-level override for this type.
                jsonTypeInfo.NumberHandling = null;
            }
            // This assignment runs on both the converter path and the generated path. Either way,
            // the returned metadata names this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 219
#pragma warning restore 8765
#pragma warning restore CS1591
