/*
 * Holds one exam attempt's data: who took which exam, its status, timing, marks, teacher feedback
 * and links to its questions and sections.
 */
using System;
using System.Collections.Generic;

namespace ObroZa.Shared.Dtos.DrateTo
{
    public class ExamAttemptsDto
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int ExamId { get; set; }
        /// <summary>
        /// Declared nullable, so consumers should expect null here, unlike ExamAttemptSection
        /// below.
        /// </summary>
        public List<ExamAttemptQuestionsDto>? ExamAttemptQuestions { get; set; }
        public List<ExamAttemptSectionDto> ExamAttemptSection { get; set; }
        public int? EStatus { get; set; }
        /// <summary>
        /// StartedAt is text while EndedAt is a DateTimeOffset, so the two can't be compared
        /// without parsing StartedAt first.
        /// </summary>
        public string? StartedAt { get; set; }
        public DateTimeOffset? EndedAt { get; set; }        // datetimeoffset
        public long? DurationInSeconds { get; set; }    // bigint
        public int? ActivationDetailId { get; set; }    // int
        public double? MarksObtained { get; set; }      // float
        public int? ProductId { get; set; }             // int
        public int? TeacherId { get; set; }             // int
        public string? Comment { get; set; }
        public int? DurationRemainedInSeconds { get; set; }
        public string? StudentSheet { get; set; }
        public string? TeacherSheet { get; set; }
        public string? Comments { get; set; }
        public int? AttemptIndex { get; set; }          // int
        public int? ActivationId { get; set; }          // int
        public int? ContentId { get; set; }             // int
        public int? ExamAttemptCount { get; set; }      // int
        /// <summary>
        /// IsActive is an int rather than a bool, and it may also be null.
        /// </summary>
        public int? IsActive { get; set; }              // int
        public int? TenantId { get; set; }              // int
    }
}
