using System.Collections.Generic;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Shared.Dtos
{
        [JsonSerializable(typeof(GotoexamRequestDto))]
        [JsonSerializable(typeof(List<ExamQuestionsDto>))]
        [JsonSerializable(typeof(MCQExamDto))]
        [JsonSerializable(typeof(List<QuestionsDto>))]
        [JsonSerializable(typeof(ExamQuestionsDto))]
        [JsonSerializable(typeof(List<QuestionOptionsDto>))]
        [JsonSerializable(typeof(QuestionsDto))]
        [JsonSerializable(typeof(List<ExamAttemptsDto>))]
        [JsonSerializable(typeof(ExamAttemptListDto))]
        [JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
        [JsonSerializable(typeof(ExamAttemptQuestionsDto))]
        [JsonSerializable(typeof(ExamAttemptSectionDto))]
        [JsonSerializable(typeof(ExamSyncResponse))]
        
        [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
        public partial class ExamJsonContext : JsonSerializerContext
        {
        }
}
