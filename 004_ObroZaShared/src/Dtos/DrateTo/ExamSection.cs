/*
 * Holds one exam section as plain get/set properties with no behavior.
 */
namespace ObroZa.Shared.Dtos.DrateTo
{
    public class ExamSection
    {
        public int Id { get; set; }

        public int ExamId { get; set; }

        /// <summary>
        /// null! only silences the nullable warning; an instance whose Name is never assigned still
        /// holds null.
        /// </summary>
        public string Name { get; set; } = null!;

        public string? Instruction { get; set; }

        public int? TotalNumberOfQuestions { get; set; }

        public float? MaxMarks { get; set; }

        public float? Duration { get; set; }

        public bool? IsTimed { get; set; }

        public float? SortOrder { get; set; }

        public int? ESectionPrefix { get; set; }

        public int? EQuestionPrefix { get; set; }

        public int? IsActive { get; set; }

        /// <summary>
        /// Unlike IsActive, IsCurrent is non-nullable and reads as 0 when not set.
        /// </summary>
        public int IsCurrent { get; set; }

        public int? TenantId { get; set; }

        public int? InsertUserId { get; set; }

        public DateTimeOffset? InsertDate { get; set; }
    }
}
