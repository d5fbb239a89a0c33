/*
 * Builds the System.Text.Json property metadata for ExamAttemptsDto so that AppJsonContext can
 * read and write that type without reflection. The one method fills a fixed array of 24
 * JsonPropertyInfo objects, one per public property. Each entry pairs a static getter and setter
 * lambda with settings left null, so the converter, ignore rule and number handling all come from
 * the JsonSerializerOptions passed in. The result depends on those options: the same array layout
 * behaves differently under different naming policies or number settings.
 */
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace ObroZa.Shared.Dtos;

    public partial class AppJsonContext : JsonSerializerContext {
    
    
    /// <summary>
    /// Takes the options that every entry is bound to and returns the completed array; each call
    /// builds new JsonPropertyInfo objects from the options passed.
    /// </summary>
    private static JsonPropertyInfo[] ExamAttemptsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
    	// The size must equal the number of entries filled below, indexes 0 through 23; adding a
    	// property without raising it throws IndexOutOfRangeException at the new index.
    	JsonPropertyInfo[] properties = new JsonPropertyInfo[24];
    
    	// IsProperty, IsPublic and IsVirtual describe the member as a plain public non-virtual
    	// property. Converter null lets the options supply the converter for int, and
    	// JsonPropertyName null leaves the JSON name to PropertyName and any naming policy on the
    	// options.
    	var info0 = new JsonPropertyInfoValues<int>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Id,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Id = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "Id",
    		JsonPropertyName = null
    	};
    	// CreatePropertyInfo joins the values with the options; every entry below repeats this
    	// pattern with its own type argument, which must match the one on its
    	// JsonPropertyInfoValues.
    	properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
    
    	// UserId is a non-nullable int like Id, so a JSON null for it cannot be stored and makes
    	// deserialization fail.
    	var info1 = new JsonPropertyInfoValues<int>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).UserId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).UserId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "UserId",
    		JsonPropertyName = null
    	};
    	// Index 1 follows Id, so the entries here list the properties in the same order as the
    	// info numbering.
    	properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
    
    	// ExamId is the last of the three non-nullable ints at the start; every later number is
    	// nullable.
    	var info2 = new JsonPropertyInfoValues<int>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ExamId",
    		JsonPropertyName = null
    	};
    	// Each getter casts obj straight to ExamAttemptsDto, so passing any other object type
    	// throws InvalidCastException rather than returning a default.
    	properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
    
    	// A list of nested ExamAttemptQuestionsDto objects. Its element type also needs metadata
    	// available through the options, or reading and writing this property fails.
    	var info3 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>
    	{
    		// Apart from DeclaringType, the getter, the setter and the names, the flag block here
    		// is the same as in the other 23 entries.
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptQuestions,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptQuestions = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ExamAttemptQuestions",
    		JsonPropertyName = null
    	};
    	// The setter replaces the whole list object. A JSON null sets the property to null rather
    	// than to an empty list.
    	properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>>(options, info3);
    
    	// A second nested collection, of ExamAttemptSectionDto items. Its property name is
    	// singular even though its type is a List.
    	var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>
    	{
    		// HasJsonInclude and IsExtensionData are false, so this list is an ordinary named
    		// property and does not collect unmatched JSON members.
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptSection,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptSection = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ExamAttemptSection",
    		JsonPropertyName = null
    	};
    	// Like index 3, the generic type argument here must be the full List type, matching info4.
    	properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto>>(options, info4);
    
    	// EStatus is a nullable int, so it accepts a JSON number or null; a JSON string is
    	// accepted only if the number handling on the options allows reading numbers from strings.
    	var info5 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).EStatus,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).EStatus = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "EStatus",
    		JsonPropertyName = null
    	};
    	// NumberHandling null on every numeric entry means one setting on the options governs all
    	// of them at once.
    	properties[5] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info5);
    
    	// StartedAt is typed as string, so it is written and read as plain JSON text and is not
    	// parsed as a date.
    	var info6 = new JsonPropertyInfoValues<string>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).StartedAt,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).StartedAt = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "StartedAt",
    		JsonPropertyName = null
    	};
    	// Because StartedAt is a string, a JSON number in that position makes deserialization fail
    	// instead of being converted.
    	properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
    
    	// EndedAt, unlike StartedAt, is a nullable DateTimeOffset. The default converter reads an
    	// ISO 8601 string such as 2000-01-01T10:00:00+02:00 and keeps its offset.
    	var info7 = new JsonPropertyInfoValues<global::System.DateTimeOffset?>
    	{
    		// IgnoreCondition null leaves whether null values are written to the options' default
    		// ignore condition, which applies to this and every other nullable entry.
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).EndedAt,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).EndedAt = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "EndedAt",
    		JsonPropertyName = null
    	};
    	// With no value set, EndedAt is written as JSON null unless the options are set to skip
    	// null values.
    	properties[7] = JsonMetadataServices.CreatePropertyInfo<global::System.DateTimeOffset?>(options, info7);
    
    	// DurationInSeconds is a nullable long, which holds whole seconds beyond the range of int.
    	// DurationRemainedInSeconds at index 14 is a nullable int.
    	var info8 = new JsonPropertyInfoValues<long?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).DurationInSeconds,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).DurationInSeconds = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "DurationInSeconds",
    		JsonPropertyName = null
    	};
    	// A JSON number with a fractional part, such as 12.5, cannot be read into this long? and
    	// makes deserialization fail.
    	properties[8] = JsonMetadataServices.CreatePropertyInfo<long?>(options, info8);
    
    	// ActivationDetailId is a nullable int with the same handling as the other int? entries.
    	var info9 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ActivationDetailId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ActivationDetailId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ActivationDetailId",
    		JsonPropertyName = null
    	};
    	// Index 9; ActivationId, which also refers to activation, sits separately at index 19.
    	properties[9] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info9);
    
    	// MarksObtained is a nullable double, so fractional values such as 7.5 are kept. NaN and
    	// Infinity are only written or read if the options allow named floating-point literals.
    	var info10 = new JsonPropertyInfoValues<double?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).MarksObtained,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).MarksObtained = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "MarksObtained",
    		JsonPropertyName = null
    	};
    	// This is the only floating-point entry in the array; all other numbers are integral.
    	properties[10] = JsonMetadataServices.CreatePropertyInfo<double?>(options, info10);
    
    	// ProductId is a nullable int like the other ids.
    	var info11 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ProductId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ProductId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ProductId",
    		JsonPropertyName = null
    	};
    	// CreatePropertyInfo for each int? entry uses the same type argument, so all of them share
    	// the options' converter for nullable int.
    	properties[11] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info11);
    
    	// TeacherId is nullable, so an attempt can be serialized without it.
    	var info12 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TeacherId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TeacherId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "TeacherId",
    		JsonPropertyName = null
    	};
    	// Index 12; both TeacherSheet and StudentSheet below are strings.
    	properties[12] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info12);
    
    	// Comment, singular, is separate from Comments at index 17. Both are strings, so the JSON
    	// carries two distinct members.
    	var info13 = new JsonPropertyInfoValues<string>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Comment,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Comment = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "Comment",
    		JsonPropertyName = null
    	};
    	// With a case-sensitive options setting, the two names Comment and Comments never collide.
    	// Their JSON names still follow any naming policy set on the options.
    	properties[13] = JsonMetadataServices.CreatePropertyInfo<string>(options, info13);
    
    	// DurationRemainedInSeconds is a nullable int, unlike DurationInSeconds, so a value above
    	// int.MaxValue cannot be read here.
    	var info14 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).DurationRemainedInSeconds,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).DurationRemainedInSeconds = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "DurationRemainedInSeconds",
    		JsonPropertyName = null
    	};
    	// A JSON null leaves the property null instead of zero, so callers can tell an unset value
    	// from a value of 0.
    	properties[14] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info14);
    
    	// StudentSheet is carried as a plain string, so any structure inside it is opaque to this
    	// metadata and is written as escaped JSON text.
    	var info15 = new JsonPropertyInfoValues<string>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).StudentSheet,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).StudentSheet = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "StudentSheet",
    		JsonPropertyName = null
    	};
    	// Index 15; TeacherSheet follows at index 16 with the same handling.
    	properties[15] = JsonMetadataServices.CreatePropertyInfo<string>(options, info15);
    
    	// TeacherSheet uses the same string handling as StudentSheet.
    	var info16 = new JsonPropertyInfoValues<string>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TeacherSheet,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TeacherSheet = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "TeacherSheet",
    		JsonPropertyName = null
    	};
    	// Both sheet strings use the options' string converter and get no special treatment.
    	properties[16] = JsonMetadataServices.CreatePropertyInfo<string>(options, info16);
    
    	// Comments, plural, is a single string here and not a collection, despite the plural name.
    	var info17 = new JsonPropertyInfoValues<string>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Comments,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).Comments = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "Comments",
    		JsonPropertyName = null
    	};
    	// Index 17; the remaining six entries are all nullable ints.
    	properties[17] = JsonMetadataServices.CreatePropertyInfo<string>(options, info17);
    
    	// AttemptIndex is a nullable int, so the default converter reads a number or null.
    	var info18 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).AttemptIndex,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).AttemptIndex = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "AttemptIndex",
    		JsonPropertyName = null
    	};
    	// Index 18; JSON member order on output follows this array order unless order metadata on
    	// the property says otherwise.
    	properties[18] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info18);
    
    	// ActivationId is a nullable int.
    	var info19 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ActivationId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ActivationId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ActivationId",
    		JsonPropertyName = null
    	};
    	// Index 19.
    	properties[19] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info19);
    
    	// ContentId is a nullable int, read and written like the other ids.
    	var info20 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ContentId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ContentId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ContentId",
    		JsonPropertyName = null
    	};
    	// Index 20.
    	properties[20] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info20);
    
    	// ExamAttemptCount is a nullable int that travels on the same DTO as each attempt.
    	var info21 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptCount,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).ExamAttemptCount = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "ExamAttemptCount",
    		JsonPropertyName = null
    	};
    	// Index 21.
    	properties[21] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info21);
    
    	// IsActive is typed as int?, so the JSON carries a number such as 0 or 1. A JSON true or
    	// false cannot be read into it and makes deserialization fail.
    	var info22 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).IsActive,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).IsActive = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "IsActive",
    		JsonPropertyName = null
    	};
    	// Index 22; the type argument stays int? to match info22.
    	properties[22] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info22);
    
    	// TenantId is the last property and a nullable int, so a payload may leave it out or send
    	// null.
    	var info23 = new JsonPropertyInfoValues<int?>
    	{
    		IsProperty = true,
    		IsPublic = true,
    		IsVirtual = false,
    		DeclaringType = typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto),
    		Converter = null,
    		Getter = static obj => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TenantId,
    		Setter = static (obj, value) => ((global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto)obj).TenantId = value,
    		IgnoreCondition = null,
    		HasJsonInclude = false,
    		IsExtensionData = false,
    		NumberHandling = null,
    		PropertyName = "TenantId",
    		JsonPropertyName = null
    	};
    	// Index 23 is the last slot of the 24-element array, so after this line every slot holds
    	// an entry.
    	properties[23] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info23);
    
    	// Returns the filled array; the caller receives the objects created in this call.
    	return properties;
    }
    }
