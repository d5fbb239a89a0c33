using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(DrateTo.GotoexamRequestDto))]
    [JsonSerializable(typeof(List<DrateTo.ExamQuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.MCQExamDto))]
    [JsonSerializable(typeof(List<DrateTo.QuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamQuestionsDto))]
    [JsonSerializable(typeof(List<DrateTo.QuestionOptionsDto>))]
    [JsonSerializable(typeof(DrateTo.QuestionsDto))]
    [JsonSerializable(typeof(List<DrateTo.ExamAttemptsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptListDto))]
    [JsonSerializable(typeof(List<DrateTo.ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptSectionDto))]
    [JsonSerializable(typeof(DrateTo.ExamSyncResponse))]
    public partial class ExamJsonContext : JsonSerializerContext
    {
    }
}
