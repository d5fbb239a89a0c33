using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.MCQExamDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.QuestionsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.QuestionsDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse))]
    public partial class ExamJsonContext : JsonSerializerContext
    {
    }
}
