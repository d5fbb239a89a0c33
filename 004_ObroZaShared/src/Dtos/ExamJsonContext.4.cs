using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Shared.Dtos;

// Usa SourceGen para generar informacion de tipos en tiempo de compilacion
// evitar el uso de reflection en runtime
// mejor rendimiento
// compatibilidad con AOT
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]

/* mapeo de clases */
[JsonSerializable(typeof(MCQExamDto))]
[JsonSerializable(typeof(QuestionsDto))]
[JsonSerializable(typeof(List<QuestionsDto>))]
[JsonSerializable(typeof(ExamQuestionsDto))]
[JsonSerializable(typeof(List<QuestionOptionsDto>))]
[JsonSerializable(typeof(GotoexamRequestDto))]
[JsonSerializable(typeof(List<ExamQuestionsDto>))]
[JsonSerializable(typeof(List<ExamAttemptsDto>))]
[JsonSerializable(typeof(ExamAttemptListDto))]
[JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(ExamAttemptSectionDto))]
[JsonSerializable(typeof(ExamSyncResponse))]
public partial class ExamJsonContext : JsonSerializerContext
{
    
}
