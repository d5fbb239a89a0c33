/*
 * Places one question in an exam set by section and zero-based index, and records the user's
 * attempt status for that question.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ObroZa.Shared.Enums;

namespace ObroZa.Shared.Dtos.DrateTo;

public class ExamSetDto
{
    public int ExamSetId { get; set; }
    public string ExamSetCode { get; set; }
    public int? ExamId { get; set; }
    public MCQExamDto Exam { get; set; }

    public int? ExamSectionId { get; set; }
    public ExamSection ExamSection { get; set; }
    public int QuestionId { get; set; }
    public int SectionIndex { get; set; }
    public int QuestionIndex { get; set; }

    /// <summary>
    /// Gives a one-based number for display, so QuestionIndex 0 shows as 1.
    /// </summary>
    [NotMapped]
    public int QuestionIndexStartingWithOne => QuestionIndex + 1;


    public QuestionAttemptStatus AttemptedStatus { get; set; }
    /// <summary>
    /// Exposes the status enum's underlying integer value.
    /// </summary>
    [NotMapped]
    public int AttemptedStatusColor => (int) AttemptedStatus;
    public int UserId { get; set; }
    [NotMapped]
    public bool Disable { get; set; } = false;
}
