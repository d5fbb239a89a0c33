using System.Collections.Generic;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Shared.Dtos;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ExamSyncResponse))]
[JsonSerializable(typeof(List<ExamAttemptsDto>))]
[JsonSerializable(typeof(ExamAttemptListDto))]
[JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(ExamAttemptSectionDto))]
[JsonSerializable(typeof(List<ExamQuestionsDto>))]
[JsonSerializable(typeof(ExamQuestionsDto))]
[JsonSerializable(typeof(List<QuestionOptionsDto>))]
[JsonSerializable(typeof(QuestionsDto))]
[JsonSerializable(typeof(MCQExamDto))]
[JsonSerializable(typeof(List<QuestionsDto>))]
[JsonSerializable(typeof(GotoexamRequestDto))]
public partial class ExamJsonContext : JsonSerializerContext { }
