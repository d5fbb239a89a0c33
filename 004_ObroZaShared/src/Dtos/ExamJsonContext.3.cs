/*
 * Writes ExamAttemptQuestionsDto objects as JSON through a hand-written fast path, and builds the
 * serialization metadata for ExamAttemptsDto, as one piece of the partial ExamJsonContext. The
 * serialize handler emits every property in a fixed order using the context's pre-encoded property
 * names. Nullable values are handed to the context's nullable type infos, so a missing value comes
 * out as JSON null. The ExamAttemptsDto property caches the type info obtained from Options, and
 * Create_ExamAttemptsDto uses a runtime custom converter when one applies, otherwise object
 * metadata built from a parameterless constructor, a property initializer and
 * ExamAttemptsDtoSerializeHandler.
 */
#nullable disable

using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Serialization;
using System.Text.Json;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Shared.Dtos
{
    public partial class ExamJsonContext
    {
        /// <summary>
        /// Streams one DTO straight to the writer without reflection; the JSON property order is
        /// exactly the order of the write calls below.
        /// </summary>
        private void ExamAttemptQuestionsDtoSerializeHandler(Utf8JsonWriter writer, ExamAttemptQuestionsDto value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and the early
            // return keeps the property reads below from dereferencing null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // Id and ExamAttemptId go through WriteNumber directly because they are non-nullable,
            // so they always produce a number and never null.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_examAttemptId, value.ExamAttemptId);
            // Each WritePropertyName must come before its Serialize call, because Serialize writes
            // only the value. Dropping the name would leave a bare value inside the object, which
            // Utf8JsonWriter rejects under its default validation.
            writer.WritePropertyName(PropName_examAttemptSectionId);
            // The generic Serialize call needs a type info matching the property's declared type,
            // so changing a property's type means changing the info passed here as well.
            JsonSerializer.Serialize(writer, value.ExamAttemptSectionId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionId);
            JsonSerializer.Serialize(writer, value.ExamQuestionId, NullableInt32);
            writer.WritePropertyName(PropName_eStatus);
            JsonSerializer.Serialize(writer, value.EStatus, NullableInt32);
            writer.WritePropertyName(PropName_selectedOptions);
            // SelectedOptions is written as a single nullable int, not as an array.
            JsonSerializer.Serialize(writer, value.SelectedOptions, NullableInt32);
            writer.WritePropertyName(PropName_marksObtained);
            // MarksObtained uses the double info while TimeTakenInSeconds below uses the
            // single-precision one; each follows the type of its own property.
            JsonSerializer.Serialize(writer, value.MarksObtained, NullableDouble);
            // WriteString with a null string writes JSON null for Comment, so string properties
            // need no separate null check.
            writer.WriteString(PropName_comment, value.Comment);
            writer.WritePropertyName(PropName_timeTakenInSeconds);
            JsonSerializer.Serialize(writer, value.TimeTakenInSeconds, NullableSingle);
            writer.WritePropertyName(PropName_isActive);
            JsonSerializer.Serialize(writer, value.IsActive, NullableInt32);
            writer.WritePropertyName(PropName_tenantId);
            JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptUserId);
            JsonSerializer.Serialize(writer, value.ExamAttemptUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptExamId);
            JsonSerializer.Serialize(writer, value.ExamAttemptExamId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptEStatus);
            JsonSerializer.Serialize(writer, value.ExamAttemptEStatus, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptStartedAt);
            // DateTimeOffset values are written as ISO 8601 text that keeps the offset, so a
            // client reading them gets the same instant back.
            JsonSerializer.Serialize(writer, value.ExamAttemptStartedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptEndedAt);
            JsonSerializer.Serialize(writer, value.ExamAttemptEndedAt, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptDurationInSeconds);
            // The duration is a 64-bit value, unlike the remaining-duration field further down,
            // which is a 32-bit int.
            JsonSerializer.Serialize(writer, value.ExamAttemptDurationInSeconds, NullableInt64);
            writer.WritePropertyName(PropName_examAttemptMarksObtained);
            JsonSerializer.Serialize(writer, value.ExamAttemptMarksObtained, NullableSingle);
            writer.WritePropertyName(PropName_examAttemptProductId);
            JsonSerializer.Serialize(writer, value.ExamAttemptProductId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptTeacherId);
            JsonSerializer.Serialize(writer, value.ExamAttemptTeacherId, NullableInt32);
            // Plain string fields take the same WriteString path as Comment, so a null value
            // becomes JSON null.
            writer.WriteString(PropName_examAttemptComment, value.ExamAttemptComment);
            writer.WritePropertyName(PropName_examAttemptDurationRemainedInSeconds);
            JsonSerializer.Serialize(writer, value.ExamAttemptDurationRemainedInSeconds, NullableInt32);
            writer.WriteString(PropName_examAttemptStudentSheet, value.ExamAttemptStudentSheet);
            writer.WriteString(PropName_examAttemptTeacherSheet, value.ExamAttemptTeacherSheet);
            writer.WriteString(PropName_examAttemptComments, value.ExamAttemptComments);
            writer.WritePropertyName(PropName_examAttemptAttemptIndex);
            JsonSerializer.Serialize(writer, value.ExamAttemptAttemptIndex, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptInsertDate);
            JsonSerializer.Serialize(writer, value.ExamAttemptInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptInsertUserId);
            JsonSerializer.Serialize(writer, value.ExamAttemptInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptUpdateDate);
            JsonSerializer.Serialize(writer, value.ExamAttemptUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examAttemptUpdateUserId);
            JsonSerializer.Serialize(writer, value.ExamAttemptUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptIsActive);
            JsonSerializer.Serialize(writer, value.ExamAttemptIsActive, NullableInt32);
            writer.WritePropertyName(PropName_examAttemptTenantId);
            JsonSerializer.Serialize(writer, value.ExamAttemptTenantId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionExamId);
            JsonSerializer.Serialize(writer, value.ExamQuestionExamId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionExamSectionId);
            JsonSerializer.Serialize(writer, value.ExamQuestionExamSectionId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionQuestionId);
            JsonSerializer.Serialize(writer, value.ExamQuestionQuestionId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionSortOrder);
            JsonSerializer.Serialize(writer, value.ExamQuestionSortOrder, NullableDouble);
            writer.WritePropertyName(PropName_examQuestionMarks);
            JsonSerializer.Serialize(writer, value.ExamQuestionMarks, NullableDouble);
            writer.WritePropertyName(PropName_examQuestionCourseId);
            JsonSerializer.Serialize(writer, value.ExamQuestionCourseId, NullableInt32);
            writer.WriteString(PropName_examQuestionQuestionNumber, value.ExamQuestionQuestionNumber);
            writer.WritePropertyName(PropName_examQuestionInsertDate);
            JsonSerializer.Serialize(writer, value.ExamQuestionInsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examQuestionInsertUserId);
            JsonSerializer.Serialize(writer, value.ExamQuestionInsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionUpdateDate);
            JsonSerializer.Serialize(writer, value.ExamQuestionUpdateDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_examQuestionUpdateUserId);
            JsonSerializer.Serialize(writer, value.ExamQuestionUpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionIsActive);
            JsonSerializer.Serialize(writer, value.ExamQuestionIsActive, NullableInt32);
            writer.WritePropertyName(PropName_examQuestionTenantId);
            JsonSerializer.Serialize(writer, value.ExamQuestionTenantId, NullableInt32);
            writer.WritePropertyName(PropName_insertUserId);
            JsonSerializer.Serialize(writer, value.InsertUserId, NullableInt32);
            writer.WritePropertyName(PropName_insertDate);
            JsonSerializer.Serialize(writer, value.InsertDate, NullableDateTimeOffset);
            writer.WritePropertyName(PropName_updateUserId);
            JsonSerializer.Serialize(writer, value.UpdateUserId, NullableInt32);
            writer.WritePropertyName(PropName_updateDate);
            JsonSerializer.Serialize(writer, value.UpdateDate, NullableDateTimeOffset);
            // Closes the object opened by WriteStartObject; every property write above must sit
            // between these two calls.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first access asks Options for the type info and stores it in _ExamAttemptsDto, so
        /// later reads skip the lookup. The cast is needed because GetTypeInfo returns the
        /// non-generic JsonTypeInfo.
        /// </summary>
        public JsonTypeInfo<ExamAttemptsDto> ExamAttemptsDto => _ExamAttemptsDto ??= (JsonTypeInfo<ExamAttemptsDto>)Options.GetTypeInfo(typeof(ExamAttemptsDto));

        /// <summary>
        /// Builds the ExamAttemptsDto metadata for the given options.
        /// </summary>
        private JsonTypeInfo<ExamAttemptsDto> Create_ExamAttemptsDto(JsonSerializerOptions options)
        {
            // When the options supply a converter that handles ExamAttemptsDto at runtime, the
            // info from that converter is used and the generated object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<ExamAttemptsDto>(options, out JsonTypeInfo<ExamAttemptsDto> jsonTypeInfo))
            {
                // Objects are created through the parameterless constructor, with no
                // constructor-parameter binding. Property metadata is built lazily from the same
                // options, and writing goes through ExamAttemptsDtoSerializeHandler.
                JsonObjectInfoValues<ExamAttemptsDto> objectInfo = new JsonObjectInfoValues<ExamAttemptsDto>
                {
                    ObjectCreator = static () => new global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => ExamAttemptsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = ExamAttemptsDtoSerializeHandler,
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling makes this type follow the NumberHandling setting of the
                // options instead of overriding it.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set in both branches, so the info always reports this context as its resolver,
            // including when it came from a custom converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
