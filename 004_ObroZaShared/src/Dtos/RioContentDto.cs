/*
 * Holds one content entry as a flat property bag. It mixes data received as JSON, such as
 * identifiers, primary and draft media URLs with fallbacks, sizes, checksums, durations, exam
 * settings and product usage figures, with client-side state such as download progress, button
 * visibility and VideoState. It is registered in AppJsonContext on its own and as a list, so its
 * property names appear in JSON as written. It has no constructor or methods, and nothing assigns
 * its get-only properties, so they keep their default values.
 */
using ObroZa.Shared.Enums;
using ObroZa.Shared.Helpers;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

public class RioContentDto
{
    /// <summary>
    /// Nullable, unlike ModuleId and ProductId. A JSON null leaves Id null, while a null for a
    /// non-nullable int such as ExamId makes deserialization throw; a missing property leaves an
    /// int at 0.
    /// </summary>
    public int? Id { get; set; }
    public string? Name { get; set; }
    public string? Title { get; set; }
    public string? Thumbnail { get; set; }
    public int ExamId { get; set; }
    public int SortOrder { get; set; }
    public string? ShortDescription { get; set; }
    public string? SecureServerUrl { get; set; }
    /// <summary>
    /// Non-nullable, so an absent value reads as default(DateTimeOffset) rather than null.
    /// StartDate, EndDate, ExamPlayedDate and ReleasedDate behave the same way, while
    /// ContentPlayedDate is nullable.
    /// </summary>
    public DateTimeOffset LastPlayedContent { get; set; }
    public string? LongDescription { get; set; }
    public bool SupportsStandard { get; set; }
    public bool SupportsWidescreen { get; set; }
    public int ModuleId { get; set; }
    public string? ModuleName { get; set; }
    public int ProductId { get; set; }
    public string? Extension { get; set; }
    [NotNull]
    public int ContentKey { get; set; }
    /// <summary>
    /// A JSON number outside the short range of -32768 to 32767 makes deserialization throw;
    /// Revision has the same limit.
    /// </summary>
    public short EContentType { get; set; }
    public bool IsDownloadedfile { get; set; }
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset EndDate { get; set; }
    public DateTimeOffset ExamPlayedDate { get; set; }
    public int ExamAttemptCount { get; set; }
    public int Examattempted { get; set; }
    public bool IsComplementary { get; set; }
    public string? SignedStreamingUrl { get; set; }
    public string? SignedDraftStreamingUrl { get; set; }
    public int ProductTotalAllowedDuration { get; set; }
    [NotNull]
    public string? NotNull { get; set; }
    /// <summary>
    /// Written and read in JSON as downloadedFilePath, with the lowercase first letter as declared,
    /// so incoming JSON must match that casing. It is a separate value from DownloadFilePath
    /// further down.
    /// </summary>
    public string? downloadedFilePath { get; set; }
    public long DraftDurationInSeconds { get; set; }
    public string? DraftMimeType { get; set; }
    public int DraftLength { get; set; }
    public long DraftSize { get; set; }
    public long DraftFileSize { get; set; }
    public string? DraftFileCheckSum { get; set; }
    public string? DraftContentUrl { get; set; }
    public string? DraftFallbackUrl1 { get; set; }
    public string? DraftFallbackUrl2 { get; set; }
    public string? DraftFallbackUrl3 { get; set; }
    public string? DraftStreamingUrl { get; set; }
    public long DurationInSeconds { get; set; }
    public string? MimeType { get; set; }
    /// <summary>
    /// Length and FileSize are nullable, while DraftLength and DraftFileSize are not, so only the
    /// first two accept a JSON null.
    /// </summary>
    public int? Length { get; set; }
    public long Size { get; set; }
    public long? FileSize { get; set; }
    public string? DownloadFilePath { get; set; }
    public string? AmsVodUrl { get; set; }
    public string? AppNameVod { get; set; }
    public string? FileCheckSum { get; set; }
    public bool SerialKeyAllowSecondScreen { get; set; }
    public int ProductOpens { get; set; }
    public string? ProductName { get; set; }
    public float ProductWatchTime { get; set; }
    public string? ProductWatchTimeInTime { get; set; }
    public bool IsContentUrl { get; set; }
    public bool IsExamCompleted { get; set; }
    public bool SerialKeyAnalyticsRequired { get; set; }
    public string? ContentUrl { get; set; }
    /// <summary>
    /// Get-only with no initializer, and nothing in the class assigns it, so it is always false.
    /// Serialization writes that false, and deserialization skips it because there is no setter.
    /// IsExamContent, SizeApplicable, LengthApplicable, IsDownloadUrl, IsFileAvailable, IsStreamUrl
    /// and IsPlayUrl behave the same way.
    /// </summary>
    public bool IsContentUrlAvailable { get; }
    public bool IsExamContent { get; }
    public bool SizeApplicable { get; }
    public bool LengthApplicable { get; }
    public bool IsDownloadUrl { get; }
    public bool IsFileAvailable { get; }
    public bool IsDownloadComplete { get; set; }
    public bool IsStreamUrl { get; }
    public bool Isdeleted { get; set; }
    public bool IsPlayUrl { get; }
    public string? FallbackUrl1 { get; set; }
    public string? FallbackUrl2 { get; set; }
    public string? FallbackUrl3 { get; set; }
    public string? StreamingUrl2 { get; set; }
    public bool Released { get; set; }
    public DateTimeOffset ReleasedDate { get; set; }
    public short Revision { get; set; }
    public int ParentId { get; set; }
    public int ContentModule { get; set; }
    public bool IsFileDownloadStarted { get; set; }
    public double DownloadPercentage { get; set; }
    public double DownloadBarPercentage { get; set; }
    public double ProductEOpens { get; set; }
    public double ProductEWatchTime { get; set; }
    public string? ConsumeWatchTimeInTime { get; set; }
    public string? ProductAllowedDevices { get; set; }
    public bool ExamContent { get; set; }
    public float ExamNegativeMarks { get; set; }
    public int ExamResultType { get; set; }
    public string? ExamCode { get; set; }
    public string? ExamName { get; set; }
    public int ExamEExamType { get; set; }
    public string? ExamInstruction { get; set; }
    public int ExamS3Version { get; set; }
    public string? ExamS3FilePath { get; set; }
    public double ExamMaxMarks { get; set; }
    public int ExamDurationInSeconds { get; set; }
    public string? ExamQuestionPaperFile { get; set; }
    public string? ExamModelAnswerFile { get; set; }
    public int ExamIsActive { get; set; }
    public string? EncIV { get; set; }
    public string? FileKeyUrl { get; set; }
    /// <summary>
    /// Get-only like the flags above, so it stays false; IsExamPlayed beside it has a setter and
    /// can carry a value.
    /// </summary>
    public bool IsContentPlayed { get; }
    public bool IsExamPlayed { get; set; }
    public DateTimeOffset? ContentPlayedDate { get; set; }
    public int ProductEValidity { get; set; }
    /// <summary>
    /// Get-only like TimeConversion, Rios and ContentType after it. These stay 0 or null, and JSON
    /// values for them are ignored on read.
    /// </summary>
    public int TotalWatchTimeInSeconds { get; }
    public string? TimeConversion { get; }
    public string? FileSizeinString { get; set; }
    public bool HasRios { get; }
    public string? Rios { get; }
    public string? ContentType { get; }
    public bool ProgressVisibility { get; set; }
    public string? DownloadStatus { get; set; }
    public string? DownloadPercent { get; set; }
    public int DownloadProgress { get; set; }
    public string? Description { get; set; }
    public bool VideoLengthVisiblity { get; set; }
    public string? ContentIcon { get; set; }
    public bool PauseButtonVisibility { get; set; }
    public bool DeleteButtonVisibility { get; set; }
    public bool StopButtonVisibility { get; set; }
    public bool ReortButtonVisibility { get; }
    public bool IsDownloadUrlAvailable { get; }
    public string? DownloadUrl { get; }
    public double CoursePercentage { get; set; }
    public bool IsPaused { get; set; }
    public VideoState State { get; set; }
    public string? Percentage { get; set; }
    public bool CourseVisibility { get; set; }
    public bool DownloadButtonVisibility { get; set; }
    public int LocalUserId { get; set; }
    public int LocalContentId { get; set; }
    /// <summary>
    /// Like HasRios, ReortButtonVisibility, IsDownloadUrlAvailable, DownloadUrl and
    /// ExamAttemptedDate, nothing assigns this get-only member, so callers always see its default
    /// of false or null.
    /// </summary>
    public bool HasDownloadOption { get; }
    public string? ExamAttemptedDate { get; }
    public int SeekTo { get; set; }
}
