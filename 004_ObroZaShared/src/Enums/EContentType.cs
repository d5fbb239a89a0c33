namespace ObroZa.Shared.Enums;

/// <summary>
/// The kind of a content, stored as a short on RioContentDto.EContentType.
/// </summary>
public enum EContentType : short
{
    Video = 1,
    AudioOnly = 2,
    AudioAbstract = 3,
    Pdf = 4,
    Html = 5,
    DocumentBook = 6,
    Exam = 10,
    OpenContent = 11
}
