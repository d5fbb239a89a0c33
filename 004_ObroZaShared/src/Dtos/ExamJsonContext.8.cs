using System.Collections.Generic;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Shared.Dtos
{
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(
       PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
    [System.Text.Json.Serialization.JsonSerializable(typeof(GotoexamRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(MCQExamDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<ExamQuestionsDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<QuestionsDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ExamQuestionsDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<QuestionOptionsDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(QuestionsDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<ExamAttemptsDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ExamAttemptListDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ExamAttemptQuestionsDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ExamAttemptSectionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ExamSyncResponse))]
    public partial class ExamJsonContext : System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
