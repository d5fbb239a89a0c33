namespace ObroZa.Client.Core.Model;

/// <summary>
/// The kind of a content as RioContentDto.EContentType carries it. The numbers are those of
/// ObroZa.Shared.Enums.EContentType where the kinds match (Slide is its Pdf, Document its
/// DocumentBook, MCQExam its Exam); TutorMark has no counterpart there.
/// </summary>
public enum RioContentType
{
    Video = 1,
    Audio = 2,
    Slide = 4,
    Document = 6,
    MCQExam = 10,
    TutorMark = 12
}
