/*
 * Carries one exam attempt section as a flat set of get/set properties with no behavior of its
 * own. The unprefixed properties describe the section attempt itself. The properties prefixed
 * ExamAttempt, ExamSection and Exam hold fields of the related attempt, section and exam side by
 * side in the same object. Only the four identifier properties at the top are non-nullable; every
 * other property is nullable, so a value that was never set reads as null rather than a default
 * such as zero.
 */
namespace ObroZa.Shared.Dtos.DrateTo
{
    public class ExamAttemptSectionDto
    {
        /// <summary>
        /// Id, ExamAttemptId, ExamSectionId and ExamId read as 0 when not assigned, which cannot be
        /// told apart from a stored zero.
        /// </summary>
        public int Id { get; set; }

        public int ExamAttemptId { get; set; }

        public int ExamSectionId { get; set; }

        public int ExamId { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the UTC offset with each time, so StartedAt and EndedAt compare by
        /// instant even when recorded in different offsets.
        /// </summary>
        public DateTimeOffset? StartedAt { get; set; }

        public DateTimeOffset? EndedAt { get; set; }

        /// <summary>
        /// Nothing here computes this from StartedAt and EndedAt; a caller sets all three on its
        /// own.
        /// </summary>
        public int? TimeTakenInSeconds { get; set; }

        public float? MarksObtained { get; set; }

        public int? EStatus { get; set; }

        public int? ExamAttemptUserId { get; set; }

        public int? ExamAttemptExamId { get; set; }

        public int? ExamAttemptEStatus { get; set; }

        public DateTimeOffset? ExamAttemptStartedAt { get; set; }

        public DateTimeOffset? ExamAttemptEndedAt { get; set; }

        public int? ExamAttemptDurationInSeconds { get; set; }

        public float? ExamAttemptMarksObtained { get; set; }

        public int? ExamAttemptProductId { get; set; }

        public int? ExamAttemptTeacherId { get; set; }

        /// <summary>
        /// ExamAttemptComment and ExamAttemptComments are two independent properties; writing one
        /// leaves the other unchanged.
        /// </summary>
        public string? ExamAttemptComment { get; set; }

        public int? ExamAttemptDurationRemainedInSeconds { get; set; }

        public string? ExamAttemptStudentSheet { get; set; }

        public string? ExamAttemptTeacherSheet { get; set; }

        public string? ExamAttemptComments { get; set; }

        public int? ExamAttemptAttemptIndex { get; set; }

        public DateTimeOffset? ExamAttemptInsertDate { get; set; }

        public int? ExamAttemptInsertUserId { get; set; }

        public DateTimeOffset? ExamAttemptUpdateDate { get; set; }

        public int? ExamAttemptUpdateUserId { get; set; }

        public int? ExamAttemptIsActive { get; set; }

        public int? ExamAttemptTenantId { get; set; }

        public int? ExamSectionExamId { get; set; }

        public string? ExamSectionName { get; set; }

        public string? ExamSectionInstruction { get; set; }

        public int? ExamSectionTotalNumberOfQuestions { get; set; }

        public int? ExamSectionMandatoryQuestions { get; set; }

        /// <summary>
        /// Typed double here, while ExamSection.MaxMarks is float?; copying this value into that
        /// one needs an explicit cast and can lose precision, and the same holds for
        /// ExamSectionSortOrder.
        /// </summary>
        public double? ExamSectionMaxMarks { get; set; }

        public float? ExamSectionDuration { get; set; }

        public bool? ExamSectionIsTimed { get; set; }

        public double? ExamSectionSortOrder { get; set; }

        public int? ExamSectionParentId { get; set; }

        public string? ExamSectionNote { get; set; }

        public int? ExamSectionESectionPrefix { get; set; }

        public int? ExamSectionEQuestionPrefix { get; set; }

        public DateTimeOffset? ExamSectionInsertDate { get; set; }

        public int? ExamSectionInsertUserId { get; set; }

        public DateTimeOffset? ExamSectionUpdateDate { get; set; }

        public int? ExamSectionUpdateUserId { get; set; }

        public int? ExamSectionIsActive { get; set; }

        public int? ExamSectionTenantId { get; set; }

        public string? ExamCode { get; set; }

        public string? ExamName { get; set; }

        public int? ExamSearchTags { get; set; }

        public int? ExamEExamType { get; set; }

        public string? ExamInstruction { get; set; }

        public float? ExamNegativeMarks { get; set; }

        public double? ExamMaxMarks { get; set; }

        public int? ExamENavigation { get; set; }

        public int? ExamDurationInSeconds { get; set; }

        public string? ExamPublicKey { get; set; }

        public bool? ExamDisableEdit { get; set; }

        public string? ExamQuestionPaperFile { get; set; }

        public string? ExamModelAnswerFile { get; set; }

        public DateTimeOffset? ExamInsertDate { get; set; }

        public int? ExamInsertUserId { get; set; }

        public DateTimeOffset? ExamUpdateDate { get; set; }

        public int? ExamUpdateUserId { get; set; }

        public int? ExamIsActive { get; set; }

        public int? ExamTenantId { get; set; }
    }
}
