namespace ObroZa.Shared.Dtos.DrateTo;

/// <summary>
/// A multiple-choice exam with its sections, questions and options, as served and kept locally.
/// </summary>
public class MCQExamDto
{
    public int Id { get; set; }
    /// <summary>
    /// These non-nullable strings have no initializer, so they stay null when the JSON omits them.
    /// </summary>
    public string ExamName { get; set; }
    public string Instruction { get; set; }
    public int? DurationInSeconds { get; set; }
    public float? MaxMarks { get; set; }
    public float? NegativeMarks { get; set; }
    public int? ENavigation { get; set; }
    public int? QuestionNavigation { get; set; }
    public int? ResultType { get; set; }
    /// <summary>
    /// The lists start empty, so JSON that omits one reads as empty rather than null.
    /// </summary>
    public List<QuestionsDto> Questions { get; set; } = [];
    public List<ExamSection> ExamSection { get; set; } = [];
    /// <summary>
    /// Options of all questions sit in one flat list, told apart by QuestionId.
    /// </summary>
    public List<QuestionOptionsDto> QuestionOptions { get; set; } = [];
}

public class QuestionsDto
{
    public int Id { get; set; }
    public int QuestionId { get; set; }
    public int? ExamSectionId { get; set; }
    /// <summary>
    /// A float, so it can hold fractional orders such as 1.5.
    /// </summary>
    public float? SortOrder { get; set; }
    public float? Marks { get; set; }
    public int? CourseId { get; set; }
    public int? IsActive { get; set; }
    public int? TenantId { get; set; }
    public string Question { get; set; }
    public int? InsertUserId { get; set; }
    public string CommonData { get; set; }
    public string Index { get; set; }
    public string Explanation { get; set; }
}

public class QuestionOptionsDto
{
    public int Id { get; set; }
    public int QuestionId { get; set; }
    public string QuestionOption { get; set; }
    public bool? IsCorrect { get; set; }
    public string Color { get; set; }
    public string BorderColor { get; set; }
}

public class ExamQuestionsDto
{
    public int Id { get; set; }
    public int ExamId { get; set; }
    public int QuestionId { get; set; }
    public int ExamSectionId { get; set; }
    public int CourseId { get; set; }
    public float? SortOrder { get; set; }
    public float? Marks { get; set; }
    public int? IsActive { get; set; }
    public int? TenantId { get; set; }
    public bool? IsNegativeMarkingApplicable { get; set; }
    public string Question { get; set; }
    public int? InsertUserId { get; set; }
    public DateTimeOffset? InsertDate { get; set; }
}
