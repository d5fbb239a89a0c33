#nullable disable annotations

namespace ObroZa.Shared.Dtos
{
    /// <summary>
    /// Source-generated JSON serialization context for types related to Exam operations.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.MCQExamDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamQuestionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.QuestionOptionsDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.QuestionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptsDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::ObroZa.Shared.Dtos.DrateTo.ExamSyncResponse))]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
    public partial class ExamJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto
        private sealed partial class JsonTypeInfo_ExamAttemptQuestionsDto
        {
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void Id(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int value) { obj.Id = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int IdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.Id; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int value) { obj.ExamAttemptId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int ExamAttemptIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptSectionId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptSectionId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptSectionIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptSectionId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void EStatus(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.EStatus = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? EStatusGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.EStatus; }
            private static void SelectedOptions(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.SelectedOptions = value; }

            private static int? SelectedOptionsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.SelectedOptions; }
            private static void MarksObtained(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, double? value) { obj.MarksObtained = value; }

            private static double? MarksObtainedGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.MarksObtained; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void Comment(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.Comment = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string CommentGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.Comment; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void TimeTakenInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, float? value) { obj.TimeTakenInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static float? TimeTakenInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.TimeTakenInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void IsActive(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.IsActive = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? IsActiveGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.IsActive; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void TenantId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.TenantId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? TenantIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.TenantId; }
            private static void ExamAttemptUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptUserId = value; }

            private static int? ExamAttemptUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptExamId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptExamId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptExamIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptExamId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptEStatus(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptEStatus = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptEStatusGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptEStatus; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptStartedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptStartedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptStartedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptStartedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptEndedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptEndedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptEndedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptEndedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptDurationInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, long? value) { obj.ExamAttemptDurationInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static long? ExamAttemptDurationInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptDurationInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptMarksObtained(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, float? value) { obj.ExamAttemptMarksObtained = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static float? ExamAttemptMarksObtainedGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptMarksObtained; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptProductId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptProductId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptProductIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptProductId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptTeacherId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptTeacherId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptTeacherIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptTeacherId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptComment(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.ExamAttemptComment = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptCommentGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptComment; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptDurationRemainedInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptDurationRemainedInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptDurationRemainedInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptDurationRemainedInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptStudentSheet(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.ExamAttemptStudentSheet = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptStudentSheetGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptStudentSheet; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptTeacherSheet(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.ExamAttemptTeacherSheet = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptTeacherSheetGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptTeacherSheet; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptComments(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.ExamAttemptComments = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptCommentsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptComments; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptAttemptIndex(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptAttemptIndex = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptAttemptIndexGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptAttemptIndex; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptInsertDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptInsertDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptInsertDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptInsertDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptInsertUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptInsertUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptInsertUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptInsertUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptUpdateDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptUpdateDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptUpdateDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptUpdateDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptUpdateUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptUpdateUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptUpdateUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptUpdateUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptIsActive(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptIsActive = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptIsActiveGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptIsActive; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptTenantId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamAttemptTenantId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptTenantIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamAttemptTenantId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionExamId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionExamId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionExamIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionExamId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionExamSectionId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionExamSectionId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionExamSectionIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionExamSectionId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionQuestionId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionQuestionId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionQuestionIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionQuestionId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionSortOrder(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, double? value) { obj.ExamQuestionSortOrder = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static double? ExamQuestionSortOrderGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionSortOrder; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionMarks(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, double? value) { obj.ExamQuestionMarks = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static double? ExamQuestionMarksGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionMarks; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionCourseId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionCourseId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionCourseIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionCourseId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionQuestionNumber(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, string value) { obj.ExamQuestionQuestionNumber = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamQuestionQuestionNumberGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionQuestionNumber; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionInsertDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamQuestionInsertDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamQuestionInsertDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionInsertDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionInsertUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionInsertUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionInsertUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionInsertUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionUpdateDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.ExamQuestionUpdateDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamQuestionUpdateDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionUpdateDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionUpdateUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionUpdateUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionUpdateUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionUpdateUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionIsActive(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionIsActive = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionIsActiveGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionIsActive; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamQuestionTenantId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.ExamQuestionTenantId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamQuestionTenantIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.ExamQuestionTenantId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void InsertUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.InsertUserId = value; }

            private static int? InsertUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.InsertUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void InsertDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.InsertDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? InsertDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.InsertDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void UpdateUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, int? value) { obj.UpdateUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? UpdateUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.UpdateUserId; }
            private static void UpdateDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj, global::System.DateTimeOffset? value) { obj.UpdateDate = value; }

            private static global::System.DateTimeOffset? UpdateDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto obj) { return obj.UpdateDate; }
        }
        // ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto
        private sealed partial class JsonTypeInfo_ExamAttemptSectionDto
        {
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void Id(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int value) { obj.Id = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int IdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.Id; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int value) { obj.ExamAttemptId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int ExamAttemptIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamSectionId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int value) { obj.ExamSectionId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int ExamSectionIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamSectionId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int value) { obj.ExamId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int ExamIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void StartedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.StartedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? StartedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.StartedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void EndedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.EndedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? EndedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.EndedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void TimeTakenInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.TimeTakenInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? TimeTakenInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.TimeTakenInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void MarksObtained(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, float? value) { obj.MarksObtained = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static float? MarksObtainedGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.MarksObtained; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void EStatus(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.EStatus = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? EStatusGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.EStatus; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptExamId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptExamId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptExamIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptExamId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptEStatus(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptEStatus = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptEStatusGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptEStatus; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptStartedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptStartedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptStartedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptStartedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptEndedAt(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptEndedAt = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptEndedAtGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptEndedAt; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptDurationInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptDurationInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptDurationInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptDurationInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptMarksObtained(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, float? value) { obj.ExamAttemptMarksObtained = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static float? ExamAttemptMarksObtainedGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptMarksObtained; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptProductId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptProductId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptProductIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptProductId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptTeacherId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptTeacherId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptTeacherIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptTeacherId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptComment(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, string value) { obj.ExamAttemptComment = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptCommentGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptComment; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptDurationRemainedInSeconds(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptDurationRemainedInSeconds = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptDurationRemainedInSecondsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptDurationRemainedInSeconds; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptStudentSheet(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, string value) { obj.ExamAttemptStudentSheet = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptStudentSheetGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptStudentSheet; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptTeacherSheet(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, string value) { obj.ExamAttemptTeacherSheet = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptTeacherSheetGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptTeacherSheet; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptComments(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, string value) { obj.ExamAttemptComments = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static string ExamAttemptCommentsGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptComments; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptAttemptIndex(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptAttemptIndex = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptAttemptIndexGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptAttemptIndex; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptInsertDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptInsertDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptInsertDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptInsertDate; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptInsertUserId(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, int? value) { obj.ExamAttemptInsertUserId = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static int? ExamAttemptInsertUserIdGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptInsertUserId; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static void ExamAttemptUpdateDate(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj, global::System.DateTimeOffset? value) { obj.ExamAttemptUpdateDate = value; }
            [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
            private static global::System.DateTimeOffset? ExamAttemptUpdateDateGetter(global::ObroZa.Shared.Dtos.DrateTo.ExamAttemptSectionDto obj) { return obj.ExamAttemptUpdateDate; }
        }
    }
}
