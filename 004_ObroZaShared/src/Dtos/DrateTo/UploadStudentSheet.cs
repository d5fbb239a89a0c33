/*
 * Holds the data for uploading a student sheet and syncing an exam attempt: Entity carries the
 * user's timings and per-question answers, and ExamSyncResponse returns the entity id or an error.
 */
namespace ObroZa.Shared.Dtos.DrateTo;

public class UploadStudentSheet
{
    public string StudentSheet { get; set; }
    public int? EStatus { get; set; }
    public int? ActivationId { get; set; }
    public int? ContentId { get; set; }
}
public class Entity
{
    public int? UserId { get; set; }
    public List<ExamAttemptQuestion> ExamAttemptQuestions { get; set; }
    public int? ExamAttemptSection { get; set; }
    public int? EStatus { get; set; }
    /// <summary>
    /// Start and end times are carried as strings, not parsed dates.
    /// </summary>
    public string StartedAt { get; set; }
    public string EndedAt { get; set; }
    public int? DurationInSeconds { get; set; }
    public string MarksObtained { get; set; }
    public int? DurationRemainedInSeconds { get; set; } 
}

public class ExamAttemptQuestion
{
    public int? Id { get; set; }
    public int? ExamAttemptSectionId { get; set; }
    public int? EStatus { get; set; }
    public int? SelectedOptions { get; set; }
    public string? MarksObtained { get; set; }
    public string Comment {get;set;}

    public long? TimeTakenInSeconds { get; set; }
    public int? TenantId { get; set; }
}
public class ExamSyncResponse
{
    public int? EntityId { get; set; }
    /// <summary>
    /// Typed as object, so an error payload of any shape can be carried.
    /// </summary>
    public object Error { get; set; }
}
