/*
 * Holds one attempt-question record as plain settable properties. Next to the record's own fields
 * it carries columns prefixed ExamAttempt and ExamQuestion. It has no logic, so whatever fills it
 * decides how those prefixed columns are populated.
 */
using System;

namespace ObroZa.Shared.Dtos.DrateTo;

public class ExamAttemptQuestionsDto
{
    /// <summary>
    /// A non-nullable int, so an unset Id reads as 0 rather than null.
    /// </summary>
    public int Id { get; set; }
    /// <summary>
    /// Unlike the other reference ids, this one is non-nullable and defaults to 0 when not
    /// assigned.
    /// </summary>
    public int ExamAttemptId { get; set; }
    public int? ExamAttemptSectionId { get; set; }
    public int? ExamQuestionId { get; set; }
    public int? EStatus { get; set; }
    public int? SelectedOptions { get; set; }
    /// <summary>
    /// This is a double, while ExamAttemptMarksObtained below is a float, so values moved between
    /// them can lose precision.
    /// </summary>
    public double? MarksObtained { get; set; }
    public string? Comment { get; set; }
    public float? TimeTakenInSeconds { get; set; }
    /// <summary>
    /// Stored as int? rather than bool, so the type itself does not limit it to two states.
    /// </summary>
    public int? IsActive { get; set; }
    public int? TenantId { get; set; }
    public int? ExamAttemptUserId { get; set; }
    public int? ExamAttemptExamId { get; set; }
    public int? ExamAttemptEStatus { get; set; }
    public DateTimeOffset? ExamAttemptStartedAt { get; set; }
    public DateTimeOffset? ExamAttemptEndedAt { get; set; }
    public long? ExamAttemptDurationInSeconds { get; set; }
    public float? ExamAttemptMarksObtained { get; set; }
    public int? ExamAttemptProductId { get; set; }
    public int? ExamAttemptTeacherId { get; set; }
    public string? ExamAttemptComment { get; set; }
    public int? ExamAttemptDurationRemainedInSeconds { get; set; }
    public string? ExamAttemptStudentSheet { get; set; }
    public string? ExamAttemptTeacherSheet { get; set; }
    /// <summary>
    /// This is a separate property from ExamAttemptComment above; the two are not linked.
    /// </summary>
    public string? ExamAttemptComments { get; set; }
    public int? ExamAttemptAttemptIndex { get; set; }
    public DateTimeOffset? ExamAttemptInsertDate { get; set; }
    public int? ExamAttemptInsertUserId { get; set; }
    public DateTimeOffset? ExamAttemptUpdateDate { get; set; }
    public int? ExamAttemptUpdateUserId { get; set; }
    public int? ExamAttemptIsActive { get; set; }
    public int? ExamAttemptTenantId { get; set; }
    public int? ExamQuestionExamId { get; set; }
    public int? ExamQuestionExamSectionId { get; set; }
    public int? ExamQuestionQuestionId { get; set; }
    public double? ExamQuestionSortOrder { get; set; }
    public double? ExamQuestionMarks { get; set; }
    public int? ExamQuestionCourseId { get; set; }
    public string? ExamQuestionQuestionNumber { get; set; }
    public DateTimeOffset? ExamQuestionInsertDate { get; set; }
    public int? ExamQuestionInsertUserId { get; set; }
    public DateTimeOffset? ExamQuestionUpdateDate { get; set; }
    public int? ExamQuestionUpdateUserId { get; set; }
    public int? ExamQuestionIsActive { get; set; }
    public int? ExamQuestionTenantId { get; set; }
    /// <summary>
    /// These audit fields are unprefixed, unlike the ExamAttempt and ExamQuestion audit pairs
    /// above.
    /// </summary>
    public int? InsertUserId { get; set; }
    public DateTimeOffset? InsertDate { get; set; }
    public int? UpdateUserId { get; set; }
    public DateTimeOffset? UpdateDate { get; set; }
}
