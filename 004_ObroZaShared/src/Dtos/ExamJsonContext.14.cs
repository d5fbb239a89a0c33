/*
 * Describes how the exam data objects in this context are turned into JSON and read back. It
 * covers QuestionsDto and lists of ExamAttemptQuestionsDto, ExamAttemptsDto, ExamAttemptSectionDto
 * and ExamQuestionsDto. Property metadata for QuestionsDto gives typed getters and setters per
 * member, while a matching write handler emits the same members straight to a Utf8JsonWriter. Each
 * list type follows one pattern: a public property caches its JsonTypeInfo from Options on first
 * use. A Create_ method builds that info unless a custom converter supplies one, and a list write
 * handler loops over the items, calling the per-item handler.
 */
#pragma warning disable 612, 618

namespace ObroZa.Shared.Dtos
{
    public partial class ExamJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the metadata for the 13 QuestionsDto members the serializer can bind: Id,
        /// QuestionId, ExamSectionId, SortOrder, Marks, CourseId, IsActive, TenantId, Question,
        /// InsertUserId, CommonData, Index and Explanation. Their order matches the write order in
        /// QuestionsDtoSerializeHandler, so a member added here must also be written there to keep
        /// both paths in step.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QuestionsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Each entry has the same shape: public, non-virtual, no converter, no ignore
            // condition, default number handling and no JSON name override. JsonPropertyName is
            // null, so the JSON key comes from PropertyName after the options' naming policy. The
            // getter and setter casts obj to QuestionsDto, so passing any other type throws
            // InvalidCastException.
            return new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[]
            {
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Id,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Id = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Id",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).QuestionId,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).QuestionId = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "QuestionId",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).ExamSectionId,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).ExamSectionId = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "ExamSectionId",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).SortOrder,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).SortOrder = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "SortOrder",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Marks,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Marks = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Marks",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).CourseId,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).CourseId = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "CourseId",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).IsActive,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).IsActive = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "IsActive",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).TenantId,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).TenantId = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "TenantId",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Question,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Question = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Question",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).InsertUserId,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).InsertUserId = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "InsertUserId",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).CommonData,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).CommonData = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "CommonData",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Index,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Index = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Index",
                    JsonPropertyName = null,
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto),
                    Converter = null,
                    Getter = static (obj) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Explanation,
                    Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto)obj).Explanation = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Explanation",
                    JsonPropertyName = null,
                }),
            };
        }

        /// <summary>
        /// Writes one QuestionsDto as a JSON object without going through the per-property metadata
        /// above. It emits all 13 members every time, in a fixed order and with the precomputed
        /// PropName_ names, so a null member still appears as a key with a null value.
        /// </summary>
        private void QuestionsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and nothing
            // else is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Everything between this call and WriteEndObject lands inside one object, so an
            // exception midway leaves the writer with an unclosed object.
            writer.WriteStartObject();
            // Id and QuestionId are plain ints and go straight to WriteNumber; for example, Id 7
            // writes the key followed by 7.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_questionId, value.QuestionId);
            // For nullable numbers the key is written first, then the value goes through the
            // context's NullableInt32 or NullableSingle type info. That writes the number, or null
            // when HasValue is false; for example, an ExamSectionId with no value produces the key
            // followed by null.
            writer.WritePropertyName(PropName_examSectionId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExamSectionId, NullableInt32);
            writer.WritePropertyName(PropName_sortOrder);
            // SortOrder and Marks are float?, so they use the single-precision nullable type info
            // rather than the int one.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.SortOrder, NullableSingle);
            writer.WritePropertyName(PropName_marks);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Marks, NullableSingle);
            writer.WritePropertyName(PropName_courseId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CourseId, NullableInt32);
            // IsActive is an int? here, not a bool, so it is written as a number or null.
            writer.WritePropertyName(PropName_isActive);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsActive, NullableInt32);
            writer.WritePropertyName(PropName_tenantId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TenantId, NullableInt32);
            // Question is written with WriteString, so a null string is written as JSON null and
            // the key is kept.
            writer.WriteString(PropName_question, value.Question);
            writer.WritePropertyName(PropName_insertUserId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InsertUserId, NullableInt32);
            // CommonData, Index and Explanation are strings and are written the same way as
            // Question. Index is text, not a number, so a value such as 3 would still appear in
            // quotes.
            writer.WriteString(PropName_commonData, value.CommonData);
            writer.WriteString(PropName_index, value.Index);
            writer.WriteString(PropName_explanation, value.Explanation);
            // Closes the object opened above and leaves the writer positioned for the caller's
            // next value, such as the next array element.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the type information for the <see cref="global::System.Collections.Generic.List{T}"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>> ListExamAttemptQuestionsDto
        {
            // Resolves the type info once through Options.GetTypeInfo and stores it in the backing
            // field; later reads return the cached value. The cast expects GetTypeInfo to hand
            // back the generic JsonTypeInfo for exactly this list type.
            get => _ListExamAttemptQuestionsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>));
        }

        /// <summary>
        /// Builds the type info for a list of ExamAttemptQuestionsDto when Options asks this
        /// context for it. Both branches end by stamping this context as the resolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>> Create_ListExamAttemptQuestionsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, its out value is used as is and the list metadata
            // below is skipped; only when it returns false does this method build its own list
            // info.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>? typeInfo))
            {
                // ObjectCreator gives an empty List for reading JSON arrays into, and
                // SerializeHandler lets writes bypass per-item metadata and use the handler below.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>(),
                    SerializeHandler = ListExamAttemptQuestionsDtoSerializeHandler
                };

            // CreateListInfo pairs the list type with its element type, so the serializer knows to
            // read and write each array item as an ExamAttemptQuestionsDto.
            typeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>, ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>(options, objectInfo);
            // The list keeps default number handling; numbers are read and written as JSON numbers
            // unless options or member settings say otherwise.
            typeInfo.NumberHandling = default;

            }
            // Set on both paths, including a type info from the custom-converter branch, so the
            // returned info always records this context as the resolver that produced it.
            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }

        /// <summary>
        /// Writes a list as a JSON array, handing each element to
        /// ExamAttemptQuestionsDtoSerializeHandler. For example, a list of two items writes an
        /// opening bracket, two element values and a closing bracket, and an empty list writes an
        /// empty array.
        /// </summary>
        private void ListExamAttemptQuestionsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>? value)
        {
            // A null list writes JSON null rather than an empty array, so readers can tell a
            // missing list from one with no items.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Walks by index over Count, so items keep list order. The list must not change during
            // the write.
            for (int i = 0; i < value.Count; i++)
            {
                // Each element, null or not, is passed straight to the per-item handler, which
                // decides how that element is written.
                ExamAttemptQuestionsDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the type information for the <see cref="global::System.Collections.Generic.List{T}"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>> ListExamAttemptsDto
        {
            // Same lazy cache as the other list properties, keyed on the list of ExamAttemptsDto;
            // the first read calls Options.GetTypeInfo and stores the result.
            get => _ListExamAttemptsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>));
        }

        /// <summary>
        /// Builds the type info for a list of ExamAttemptsDto, following the same steps as the
        /// ExamAttemptQuestionsDto list: use a custom converter's info if one is found, otherwise
        /// build list metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>> Create_ListExamAttemptsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A true result means a converter-backed type info is already available, and the code
            // goes straight to setting the resolver.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>? typeInfo))
            {
                // The creator gives an empty list for reading, and the handler writes the list
                // through ListExamAttemptsDtoSerializeHandler.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>(),
                    SerializeHandler = ListExamAttemptsDtoSerializeHandler
                };

            // Ties the list type to ExamAttemptsDto as its element type for reading and writing
            // each array item.
            typeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>, ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>(options, objectInfo);
            typeInfo.NumberHandling = default;

            }
            // Marks this context as the resolver for the returned info on both paths.
            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }

        /// <summary>
        /// Writes a list of ExamAttemptsDto as a JSON array in list order, one call to
        /// ExamAttemptsDtoSerializeHandler per item; a null list becomes JSON null.
        /// </summary>
        private void ListExamAttemptsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each item goes through the per-item handler rather than the serializer, so the
                // list and its items are written in one pass over the writer.
                ExamAttemptsDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the type information for the <see cref="global::System.Collections.Generic.List{T}"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>> ListExamAttemptSectionDto
        {
            // Caches the type info for a list of ExamAttemptSectionDto on first read, in the same
            // way as the other list properties.
            get => _ListExamAttemptSectionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>));
        }

        /// <summary>
        /// Builds the type info for a list of ExamAttemptSectionDto, taking a custom converter's
        /// info when present and otherwise building list metadata with an empty-list creator and
        /// the handler below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>> Create_ListExamAttemptSectionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>? typeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>(),
                    SerializeHandler = ListExamAttemptSectionDtoSerializeHandler
                };

            // Declares ExamAttemptSectionDto as the element type so each array item is read and
            // written as that DTO.
            typeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>, ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>(options, objectInfo);
            typeInfo.NumberHandling = default;

            }
            // Both paths stamp this context as the resolver before returning.
            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }

        /// <summary>
        /// Writes a list of ExamAttemptSectionDto as a JSON array, or JSON null for a null list.
        /// For example, three sections write three element values in list order inside one array.
        /// </summary>
        private void ListExamAttemptSectionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each item is handed to ExamAttemptSectionDtoSerializeHandler, which writes that
                // item's value into the open array.
                ExamAttemptSectionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the type information for the <see cref="global::System.Collections.Generic.List{T}"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>> ListExamQuestionsDto
        {
            // Caches the type info for a list of ExamQuestionsDto on first read. The result comes
            // from Options.GetTypeInfo and is cast to the generic list type, as with the other
            // list properties.
            get => _ListExamQuestionsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>));
        }
    }
}
