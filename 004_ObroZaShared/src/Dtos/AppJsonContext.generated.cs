/*
 * Supplies System.Text.Json metadata and a direct write path for two exam-related data types on
 * the shared serializer context. ExamAttemptSectionDtoSerializeHandler turns one
 * ExamAttemptSectionDto into a single flat JSON object. The object holds the section attempt's own
 * fields, then fields prefixed ExamAttempt, ExamSection and Exam. The GotoexamRequestDto property
 * and Create_GotoexamRequestDto work as a pair: the property fetches the type info from the
 * context's Options and caches it, and the Create method builds that info when it is first needed.
 * Throughout, the context's Options, the PropName_ name fields and the nullable type infos are
 * shared.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
namespace ObroZa.Shared.Dtos
{
    public partial class AppJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes the object straight to the writer, without reflection, in a fixed order. Readers
        /// that depend on property order in the JSON rely on the order of the calls below.
        /// </summary>
        private void ExamAttemptSectionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto value)
        {
            // A null DTO becomes a bare JSON null, not an object. This means callers can pass a
            // null element of a list or a null nested field without any special handling.
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning here matters: without it, the code would go on to read properties of a
                // null value.
                return;
            }
            // Every WriteStartObject needs a matching WriteEndObject at the end of the method.
            // Otherwise the writer is left inside an unclosed object and the JSON it produces is
            // invalid.
            writer.WriteStartObject();
            // These four ids are written with WriteNumber, so they always appear as numbers and
            // are never null. A default id of 0 is written as 0.
            writer.WriteNumber(PropName_Id, value.Id);
            writer.WriteNumber(PropName_ExamAttemptId, value.ExamAttemptId);
            writer.WriteNumber(PropName_ExamSectionId, value.ExamSectionId);
            writer.WriteNumber(PropName_ExamId, value.ExamId);
            // Nullable values take two calls: first the property name, then the value, written
            // through the matching Nullable type info. Inside an object the writer expects a name
            // before each value, so swapping or dropping the name call makes the writer reject the
            // value. A field with no value is written as JSON null, not left out; for example, an
            // unset EndedAt produces "EndedAt": null.
            writer.WritePropertyName(PropName_StartedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_EndedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EndedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_TimeTakenInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TimeTakenInSeconds, NullableInt32);
            writer.WritePropertyName(PropName_MarksObtained);
            // MarksObtained goes through the single-precision info, but ExamSectionMaxMarks
            // further down goes through the double one. Changing a property's type on the DTO
            // means changing the type info used here to match.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MarksObtained, NullableSingle);
            writer.WritePropertyName(PropName_EStatus);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EStatus, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptExamId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptExamId, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptEStatus);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptEStatus, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptStartedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptStartedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamAttemptEndedAt);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptEndedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamAttemptDurationInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptDurationInSeconds, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptMarksObtained);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptMarksObtained, NullableSingle);
            writer.WritePropertyName(PropName_ExamAttemptProductId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptProductId, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptTeacherId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptTeacherId, NullableInt32);
            // String fields use WriteString, which writes the name and value together; a null
            // string is written as JSON null. Some string properties in the groups below are
            // written this way, and the rest use the name-then-value pattern.
            writer.WriteString(PropName_ExamAttemptComment, value.ExamAttemptComment);
            writer.WritePropertyName(PropName_ExamAttemptDurationRemainedInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptDurationRemainedInSeconds, NullableInt32);
            writer.WriteString(PropName_ExamAttemptStudentSheet, value.ExamAttemptStudentSheet);
            writer.WriteString(PropName_ExamAttemptTeacherSheet, value.ExamAttemptTeacherSheet);
            writer.WriteString(PropName_ExamAttemptComments, value.ExamAttemptComments);
            writer.WritePropertyName(PropName_ExamAttemptAttemptIndex);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptAttemptIndex, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamAttemptInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamAttemptUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptIsActive, NullableInt32);
            writer.WritePropertyName(PropName_ExamAttemptTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamAttemptTenantId, NullableInt32);
            // From here on come the fields of the related exam section, each named with the
            // ExamSection prefix. Their names stay apart from the attempt's fields because of that
            // prefix, even where the suffix is the same, such as InsertDate or TenantId.
            writer.WritePropertyName(PropName_ExamSectionExamId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionExamId, NullableInt32);
            writer.WriteString(PropName_ExamSectionName, value.ExamSectionName);
            writer.WriteString(PropName_ExamSectionInstruction, value.ExamSectionInstruction);
            writer.WritePropertyName(PropName_ExamSectionTotalNumberOfQuestions);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionTotalNumberOfQuestions, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionMandatoryQuestions);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionMandatoryQuestions, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionMaxMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionMaxMarks, NullableDouble);
            writer.WritePropertyName(PropName_ExamSectionDuration);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionDuration, NullableSingle);
            writer.WritePropertyName(PropName_ExamSectionIsTimed);
            // IsTimed is the only section field written through the nullable Boolean info, so it
            // appears as true, false or null.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionIsTimed, NullableBoolean);
            writer.WritePropertyName(PropName_ExamSectionSortOrder);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionSortOrder, NullableDouble);
            writer.WritePropertyName(PropName_ExamSectionParentId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionParentId, NullableInt32);
            writer.WriteString(PropName_ExamSectionNote, value.ExamSectionNote);
            writer.WritePropertyName(PropName_ExamSectionESectionPrefix);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionESectionPrefix, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionEQuestionPrefix);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionEQuestionPrefix, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamSectionInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamSectionUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionIsActive, NullableInt32);
            writer.WritePropertyName(PropName_ExamSectionTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionTenantId, NullableInt32);
            // The exam's own fields follow with the Exam prefix. ExamSearchTags goes through the
            // nullable Int32 info, so it is written as a number or null, not as text.
            writer.WriteString(PropName_ExamCode, value.ExamCode);
            writer.WriteString(PropName_ExamName, value.ExamName);
            writer.WritePropertyName(PropName_ExamSearchTags);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSearchTags, NullableInt32);
            writer.WritePropertyName(PropName_ExamEExamType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamEExamType, NullableInt32);
            writer.WriteString(PropName_ExamInstruction, value.ExamInstruction);
            writer.WritePropertyName(PropName_ExamNegativeMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamNegativeMarks, NullableSingle);
            writer.WritePropertyName(PropName_ExamMaxMarks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamMaxMarks, NullableDouble);
            writer.WritePropertyName(PropName_ExamENavigation);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamENavigation, NullableInt32);
            writer.WritePropertyName(PropName_ExamDurationInSeconds);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamDurationInSeconds, NullableInt32);
            writer.WriteString(PropName_ExamPublicKey, value.ExamPublicKey);
            writer.WritePropertyName(PropName_ExamDisableEdit);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamDisableEdit, NullableBoolean);
            writer.WriteString(PropName_ExamQuestionPaperFile, value.ExamQuestionPaperFile);
            writer.WriteString(PropName_ExamModelAnswerFile, value.ExamModelAnswerFile);
            writer.WritePropertyName(PropName_ExamInsertDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamInsertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamUpdateDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_ExamUpdateUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_ExamIsActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamIsActive, NullableInt32);
            writer.WritePropertyName(PropName_ExamTenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamTenantId, NullableInt32);
            // Closes the object opened at the start. After this the writer is back at the level
            // where the caller began.
            writer.WriteEndObject();
        }
        /// <summary>
        /// Gets the metadata for GotoexamRequestDto. The first read asks Options for the type info
        /// and stores it in _GotoexamRequestDto; later reads reuse the stored instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto> GotoexamRequestDto
        {
            // The cast is needed because GetTypeInfo returns the non-generic JsonTypeInfo. It
            // holds as long as the info returned for this Type is the generic version for
            // GotoexamRequestDto.
            get => _GotoexamRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto>)Options.GetTypeInfo(typeof(global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto));
        }
        /// <summary>
        /// Builds the type info that Options hands back for GotoexamRequestDto.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto> Create_GotoexamRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this type, that converter's info is used
            // as it is. The default object metadata below is then skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto> jsonTypeInfo))
            {
                // ObjectCreator calls the parameterless constructor. PropertyMetadataInitializer
                // delays the per-property metadata until it is first needed; it ignores the
                // context argument and builds from the captured options. SerializeHandler points
                // at GotoexamRequestDtoSerializeHandler.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto(),
                    PropertyMetadataInitializer = _ => GotoexamRequestDtoPropInit(options),
                    SerializeHandler = GotoexamRequestDtoSerializeHandler
                };
                // Turns the values above into a JsonTypeInfo bound to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto>(options, objectInfo);
                // Null means the type sets no number handling of its own, so the handling set on
                // the options applies to it.
                jsonTypeInfo.NumberHandling = null;
            }
            // Done in both branches, including the custom converter one, so that every info
            // returned here records this context as the resolver that made it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable assigned but never used
