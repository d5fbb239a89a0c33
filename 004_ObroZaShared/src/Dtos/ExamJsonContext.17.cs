namespace ObroZa.Shared.Dtos
{
    using global::System.Text.Json.Serialization;

    [JsonSourceGenerationOptions(PropertyNamingPolicy=JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(DrateTo.GotoexamRequestDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<DrateTo.ExamQuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.MCQExamDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<DrateTo.QuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamQuestionsDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<DrateTo.QuestionOptionsDto>))]
    [JsonSerializable(typeof(DrateTo.QuestionsDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<DrateTo.ExamAttemptsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptListDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<DrateTo.ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(DrateTo.ExamAttemptSectionDto))]
    [JsonSerializable(typeof(DrateTo.ExamSyncResponse))]
    public partial class ExamJsonContext : JsonSerializerContext
    {
    }
}
