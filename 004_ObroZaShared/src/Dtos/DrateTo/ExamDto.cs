/*
 * Holds exam data passed between layers, and TheoryExam extends it with the review status, the
 * paper paths and UI state for uploading and viewing a theory paper.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ObroZa.Shared.Dtos.DrateTo;

public class Exam
{
    public int Id { get; set; }
    public int ActivationId { get; set; }
    public int? ContentId { get; set; }
    public int UserId { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string ExamS3FilePath { get; set; }
    public double TotalMarks { get; set; }
    public string Duration { get; set; }
    public string Description { get; set; }
    public int LocalId { get; set; }
    public DateTimeOffset EndDate {get; set;}
    /// <summary>
    /// Formats EndDate as a read-only string with the invariant culture, giving weekday, month
    /// name, day, year and 12-hour time with AM/PM, so hour 14 shows as 2 PM; NotMapped keeps it
    /// out of persistence.
    /// </summary>
    [NotMapped]
    public string EndDateStr => EndDate.ToString("dddd, MMMM d, yyyy h:mm tt", CultureInfo.InvariantCulture);
    public DateTimeOffset StartDate {get; set;}
}

public class TheoryExam : Exam
{
    public string Status { get; set; }
    public string RejectionReason { get; set; }
    /// <summary>
    /// These defaults show only the upload action, with a box icon and an UPLOAD label, until the
    /// properties are set otherwise.
    /// </summary>
    public bool UploadButtonVisibility { get; set; } = true;
    public bool ViewButtonVisibility { get; set; } = false;
    public bool DeleteButtonVisibility { get; set; } = false;
    public string FileIcon { get; set; } = "flaticon-box";
    public string ButtonName { get; set; } = "UPLOAD";

    public string FilePath { get; set; }
    public string QuestionPaper { get; set; }
    public string ModelAnswerPaper { get; set; }
    public string CheckedAnswerPaper { get; set; }
    public bool QPButtonVisibility { get; set; } = true;
    public bool MAPButtonVisibility { get; set; } = true;
    public bool ReortButtonVisibility { get; set; } = false;
    
}
