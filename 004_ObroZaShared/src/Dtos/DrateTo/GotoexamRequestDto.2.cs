/*
 * Gathers the identifiers for an exam attempt, its current and next sections and its activation,
 * together with display text, mark and time totals and remaining-time values.
 */
namespace ObroZa.Shared.Dtos.DrateTo
{
    public class GotoexamRequestDto
    {
        public int ExamAttemptId { get; set; }
        public int ExamSectionId { get; set; }
        public int ExamAttemptSectionId { get; set; }
        /// <summary>
        /// A plain int, so an unset next section arrives as 0 rather than null.
        /// </summary>
        public int NextExamSectionId { get; set; }
        public int ActivationDetailId { get; set; }
        public int ContentId { get; set; }
        public int ActivationId { get; set; }
        public string? ExamCode { get; set; }
        public string? StudentDisplayName { get; set; }
        public string? Instruction { get; set; }
        public string? SectionInstruction { get; set; }
        public string? TenantName { get; set; }
        public string? CourseName { get; set; }
        public int? TotalMarks { get; set; }
        public int? TotalTime { get; set; }
        /// <summary>
        /// Start and end dates are strings, so callers must parse them before comparing.
        /// </summary>
        public string? StartDate { get; set; }
        public string? EndDate { get; set; }
        public string? ProductName { get; set; }
        public float? MarksObtained { get; set; }
        public int? DurationRemain { get; set; }
        public int? TimeRemainInMins { get; set; }
        public int? TimeTaken { get; set; }
        public bool? IsSectionTimeFinished { get; set; }


    }
}
