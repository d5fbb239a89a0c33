/*
 * Describes one piece of course content, merging license, content, draft, exam and download-state
 * fields into a single class. Read-only [NotMapped] properties derive display flags and text from
 * those fields. These computed properties recompute on every read and cache nothing, except
 * IsFileAvailable, which checks the local file system and writes IsDownloadComplete as it goes.
 * Several getters call Extension.ToLower(), so Extension must be set before they or
 * CourseVisibility are read. RioContentInfoDto is a separate, smaller summary of content and
 * product identifiers.
 */
using ObroZa.Shared.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.IO;

namespace ObroZa.Shared.Dtos;
#nullable disable
public class RioContentDto
{ 
    //license properties
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int? Id { get; set; }
    public string Name { get; set; }
    public string Title { get; set; }
    /// <summary>
    /// NotMapped excludes Thumbnail from the entity mapping, so it is never read from or written to
    /// the store.
    /// </summary>
    [NotMapped]
    public string Thumbnail { get; set; }
    public int ExamId { get; set; }
    public int SortOrder { get; set; }
    public string ShortDescription { get; set; }
    public string SecureServerUrl { get; set; }
    public DateTimeOffset LastPlayedContent { get; set; }
    public string LongDescription { get; set; }
    public bool SupportsStandard { get; set; }
    public bool SupportsWidescreen { get; set; }
    public int ModuleId { get; set; }
    public string ModuleName { get; set; }
    public int ProductId { get; set; }
    public string Extension { get; set; }
    public int ContentKey { get; set; }
    /// <summary>
    /// Stored as a short and compared with Enums.EContentType members cast to short by
    /// IsExamContent, ContentType, ReortButtonVisibility and HasDownloadOption.
    /// </summary>
    public short EContentType { get; set; }
    public bool IsDownloadedfile { get; set; }
    public DateTimeOffset StartDate { get; set; }
    public DateTimeOffset EndDate { get; set; }

    public DateTimeOffset ExamPlayedDate { get; set; }

    public int ExamAttemptCount { get; set; }
    public int Examattempted { get; set; }
    public bool IsComplementary { get; set; }
    public string SignedStreamingUrl { get; set; }

    public string SignedDraftStreamingUrl { get; set; }

    //Serialkey Properties
    public int ProductTotalAllowedDuration { get; set; }

    //draft content properties
    public long DraftDurationInSeconds { get; set; }

    public string DraftMimeType { get; set; }
    public int DraftLength { get; set; }

    public long DraftSize { get; set; }
    public long DraftFileSize { get; set; }
    public string DraftFileCheckSum { get; set; }
    public string DraftContentUrl { get; set; }
    public string DraftFallbackUrl1 { get; set; }
    public string DraftFallbackUrl2 { get; set; }
    public string DraftFallbackUrl3 { get; set; }

    public string DraftStreamingUrl { get; set; }


    //content properties
    public long DurationInSeconds { get; set; }
    public string MimeType { get; set; }
    /// <summary>
    /// Length and FileSize are nullable while DraftLength and DraftFileSize are not, so only the
    /// non-draft fields can hold null.
    /// </summary>
    public int? Length { get; set; }

    /// <summary>
    /// FileSizeinString formats Size, not FileSize.
    /// </summary>
    public long Size { get; set; }
    public long? FileSize { get; set; }
    public string DownloadFilePath { get; set; }


    public string AmsVodUrl { get; set; }
    public string AppNameVod { get; set; }
    public string FileCheckSum { get; set; }
    public bool SerialKeyAllowSecondScreen { get; set; }

    public int ProductOpens { get; set; }
    public string ProductName { get; set; }
    public float ProductWatchTime { get; set; }
    public string ProductWatchTimeInTime { get; set; }
    public bool IsContentUrl { get; set; }
    public bool IsExamCompleted { get; set; }
    public bool SerialKeyAnalyticsRequired { get; set; }

    public string ContentUrl { get; set; }

    /// <summary>
    /// Both strings start as the sentinel "Not Downloaded"; IsDownloadUrl compares
    /// downloadedFilePath against that exact text, so any other value, including an empty string,
    /// passes that test.
    /// </summary>
    public string NotNull { get; set; } = "Not Downloaded";
    public string downloadedFilePath { get; set; } = "Not Downloaded";

    /// <summary>
    /// False when ContentUrl is null or empty, true otherwise.
    /// </summary>
    [NotMapped]
    public bool IsContentUrlAvailable
    {
        get
        {
            if (string.IsNullOrEmpty(ContentUrl))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// IsContentPlayed and IsExamPlayed build on this flag.
    /// </summary>
    [NotMapped]
    public bool IsExamContent
    {
        get
        {
            if (EContentType == (short)Enums.EContentType.Exam)
            {
                return true;

            }
            else
            {
                return false;
            }

        }
    }

    /// <summary>
    /// Exact, case-sensitive match on "Exam", so any other Extension value, including null, yields
    /// true.
    /// </summary>
    [NotMapped]
    public bool SizeApplicable
    {
        get
        {
            if (Extension == "Exam")
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The comparisons are case-sensitive, so ".PDF" counts as length-applicable while ".pdf" does
    /// not; a null Extension yields true.
    /// </summary>
    [NotMapped]
    public bool LengthApplicable
    {
        get
        {
            if (Extension == "Exam" || Extension == ".pdf" || Extension == ".html")
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// ContentUrl is compared with "" rather than checked for null, so a null ContentUrl passes the
    /// first test; the result is true only when both tests pass.
    /// </summary>
    [NotMapped]
    public bool IsDownloadUrl
    {
        get
        {
            if (ContentUrl == "" || downloadedFilePath == "Not Downloaded")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

    }

    /// <summary>
    /// Builds the expected local path from the CommonVideos special folder, a "Contents" subfolder
    /// and the last segment of ContentUrl, e.g. a ContentUrl ending in "media/lesson1.mp4" is
    /// looked up as lesson1.mp4 inside Contents. Each read hits the file system and also sets
    /// IsDownloadComplete to the same result. An empty ContentUrl gives an empty file name, so the
    /// path is the folder itself, and File.Exists returns false for a directory.
    /// </summary>
    [NotMapped]
    public bool IsFileAvailable
    {
        get
        {
            if (ContentUrl == null)
            {
                return false;
            }
            else
            {
                var commonPathName = "Contents";
                var folder = Environment.SpecialFolder.CommonVideos;
                var folderPath = Path.Combine(Environment.GetFolderPath(folder), commonPathName);
                var filePath = Path.Combine(folderPath, Path.GetFileName(ContentUrl));

                if (System.IO.File.Exists(filePath))
                {
                    IsDownloadComplete = true;
                    return true;
                }
                else
                {
                    IsDownloadComplete = false;
                    return false;
                }

            }
        }
    }
    /// <summary>
    /// Written by the IsFileAvailable getter, so its value reflects the last read of that property
    /// rather than the current disk state.
    /// </summary>
    public bool IsDownloadComplete { get; set; }

    /// <summary>
    /// True when at least one of StreamingUrl2, SignedStreamingUrl or FallbackUrl1 is non-empty.
    /// </summary>
    [NotMapped]
    public bool IsStreamUrl
    {
        get
        {
            if (!string.IsNullOrEmpty(StreamingUrl2) || !string.IsNullOrEmpty(SignedStreamingUrl) || !string.IsNullOrEmpty(FallbackUrl1))
            {
                return true;
            }

            return false;
        }
    }
    public bool Isdeleted { get; set; }

    /// <summary>
    /// Stricter than IsStreamUrl: StreamingUrl2 and FallbackUrl1 must both be non-empty, and
    /// SignedStreamingUrl is not consulted.
    /// </summary>
    [NotMapped]
    public bool IsPlayUrl
    {
        get
        {
            if (string.IsNullOrEmpty(StreamingUrl2) || string.IsNullOrEmpty(FallbackUrl1))
                return false;

            return true;
        }
    }

    public string FallbackUrl1 { get; set; }
    public string FallbackUrl2 { get; set; }
    public string FallbackUrl3 { get; set; }
    public string StreamingUrl2 { get; set; }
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
    public string ConsumeWatchTimeInTime { get; set; }
    public string ProductAllowedDevices { get; set; }
    public bool ExamContent { get; set; }
    public float ExamNegativeMarks { get; set; }
    public int ExamResultType { get; set; }
    public string ExamCode { get; set; }
    public string ExamName { get; set; }
    public int ExamEExamType { get; set; }

    public string ExamInstruction { get; set; }
    public int ExamS3Version { get; set; }

    public string ExamS3FilePath { get; set; }
    public double ExamMaxMarks { get; set; }
    public int ExamDurationInSeconds { get; set; }
    public string ExamQuestionPaperFile { get; set; }
    public string ExamModelAnswerFile { get; set; }
    public int ExamIsActive { get; set; }
    public string EncIV { get; set; }
    public string FileKeyUrl { get; set; }

    /// <summary>
    /// False for a null or default ContentPlayedDate and always false for exam content, which
    /// IsExamPlayed covers instead.
    /// </summary>
    [NotMapped]
    public bool IsContentPlayed
    {
        get
        {
            if (ContentPlayedDate == null || ContentPlayedDate == default(DateTimeOffset) || IsExamContent)
                return false;
            return true;
        }
    }

    /// <summary>
    /// True only for exam content with a non-default ExamPlayedDate; the empty setter discards any
    /// assigned value.
    /// </summary>
    [NotMapped]
    public bool IsExamPlayed
    {
        get
        {
            if (ExamPlayedDate == default(DateTimeOffset) || !IsExamContent)
                return false;
            return true;
        }
        set { }
    }


    public DateTimeOffset? ContentPlayedDate { get; set; }
    public int ProductEValidity { get; set; }

    /// <summary>
    /// Multiplies DurationInSeconds by the float ProductWatchTime and truncates toward zero, e.g.
    /// 125 seconds × 1.5 = 187.5 gives 187. The product is computed in float, so very long
    /// durations lose precision before the int cast.
    /// </summary>
    [NotMapped]
    public int TotalWatchTimeInSeconds
    {
        get
        {
            // we are calculating watchtime using this logic below
            var actualDuration = DurationInSeconds;

            var totalwatchtime = actualDuration * ProductWatchTime;

            return (int)totalwatchtime;
        }
    }

    /// <summary>
    /// Splits DurationInSeconds into unpadded hours, minutes and seconds, e.g. 3725 gives 1 hour
    /// with 125 left, then 2 minutes and 5 seconds, so "1:2:5". Convert.ToInt32 throws
    /// OverflowException if the duration exceeds the int range.
    /// </summary>
    [NotMapped]
    public string TimeConversion
    {
        get
        {
            int timeInSeconds = System.Convert.ToInt32(DurationInSeconds);

            int hours = timeInSeconds / 3600;
            timeInSeconds = timeInSeconds % 3600;
            int minutes = timeInSeconds / 60;
            timeInSeconds = timeInSeconds % 60;

            string seconds = timeInSeconds.ToString();
            string minutesToPrint = minutes.ToString();
            string hoursToPrint = hours.ToString();

            return $"{hoursToPrint}:{minutesToPrint}:{seconds}";
        }
    }

    /// <summary>
    /// Uses 1024-based units and Math.Round to two decimals, picking the largest unit Size reaches,
    /// e.g. 1572864 bytes gives "1.5 MB" and 512 bytes stays "512 B". The number is formatted with
    /// the current culture, so the decimal separator can vary; the empty setter ignores
    /// assignments.
    /// </summary>
    [NotMapped]
    public string FileSizeinString
    {
        get
        {
            long kiloByte = 1024;
            long megaByte = kiloByte * 1024;
            long gigaByte = megaByte * 1024;
            long teraByte = gigaByte * 1024;

            double value = Size;
            string unit = "B"; // Default unit is bytes

            if (Size >= teraByte)
            {
                value = Math.Round((double)Size / teraByte, 2);
                unit = "TB";
            }
            else if (Size >= gigaByte)
            {
                value = Math.Round((double)Size / gigaByte, 2);
                unit = "GB";
            }
            else if (Size >= megaByte)
            {
                value = Math.Round((double)Size / megaByte, 2);
                unit = "MB";
            }
            else if (Size >= kiloByte)
            {
                value = Math.Round((double)Size / kiloByte, 2);
                unit = "KB";
            }

            return $"{value} {unit}";
        }
        set { }
    }

    /// <summary>
    /// HasRios and Rios both read FallbackUrl2, the same URL DownloadUrl returns for .mp4 and .mp3.
    /// </summary>
    [NotMapped]
    public bool HasRios
    {
        get
        {
            return !string.IsNullOrEmpty(FallbackUrl2);
        }
    }

    [NotMapped]
    public string Rios
    {
        get
        {
            return FallbackUrl2;
        }
    }

    /// <summary>
    /// AudioAbstract maps to the same "Unknown Content" text as the final fallback, so the two
    /// cannot be told apart from this string.
    /// </summary>
    [NotMapped]
    public string ContentType
    {
        get
        {
            if (EContentType == (short)Enums.EContentType.Video)
                return "Video";
            else if (EContentType == (short)Enums.EContentType.AudioOnly)
                return "Audio";
            else if (EContentType == (short)Enums.EContentType.AudioAbstract)
                return "Unknown Content";
            else if (EContentType == (short)Enums.EContentType.Pdf)
                return "PDF";
            else if (EContentType == (short)Enums.EContentType.Html)
                return "HTML";
            else if (EContentType == (short)Enums.EContentType.Exam)
                return "Exam";
            else if (EContentType == (short)Enums.EContentType.OpenContent)
                return "Open Content";
            else
                return "Unknown Content";
        }
    }

    public bool ProgressVisibility { get; set; }
    public string DownloadStatus { get; set; }
    public string DownloadPercent { get; set; }
    public int DownloadProgress { get; set; }
    public string Description { get; set; }
    public bool VideoLengthVisiblity { get; set; }
    public string ContentIcon { get; set; }
    public bool PauseButtonVisibility { get; set; }
    public bool DeleteButtonVisibility { get; set; }
    public bool StopButtonVisibility { get; set; }

    /// <summary>
    /// Shows the report button only for exam content, the same test as IsExamContent.
    /// </summary>
    [NotMapped]
    public bool ReortButtonVisibility
    {
        get
        {
            return EContentType == (short)Enums.EContentType.Exam;
        }
    }

    /// <summary>
    /// Extension must be non-null, since ToLower on null throws NullReferenceException;
    /// lower-casing lets ".MP4" match. Audio and video need FallbackUrl2, .pdf and .zip need
    /// ContentUrl, and any other extension yields false.
    /// </summary>
    [NotMapped]
    public bool IsDownloadUrlAvailable
    {
        get
        {
            switch (Extension.ToLower())
            {
                case ".mp4":
                case ".mp3":
                    return !string.IsNullOrEmpty(FallbackUrl2);
                case ".pdf":
                case ".zip":
                    return !string.IsNullOrEmpty(ContentUrl);
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Returns the URL that IsDownloadUrlAvailable checks for each extension, or "" for any other,
    /// so the two stay consistent; the same non-null Extension rule applies.
    /// </summary>
    [NotMapped]
    public string DownloadUrl
    {
        get
        {
            switch (Extension.ToLower())
            {
                case ".mp4":
                case ".mp3":
                    return FallbackUrl2;
                case ".pdf":
                case ".zip":
                    return ContentUrl;
                default:
                    return "";
            }
        }
    }

    public double CoursePercentage { get; set; }
    public bool IsPaused { get; set; }

    /// <summary>
    /// Runtime playback state, kept out of the entity mapping.
    /// </summary>
    [NotMapped]
    public VideoState State { get; set; }

    /// <summary>
    /// Truncates CoursePercentage rather than rounding, e.g. 67.9 gives "Watchtime Progress: 67%";
    /// assignments are ignored.
    /// </summary>
    [NotMapped]
    public string Percentage
    {
        get
        {
            return "Watchtime Progress: " + ((int)CoursePercentage).ToString() + "%";
        }
        set { }
    }

    /// <summary>
    /// On the "Maui" platform the first test uses IsDownloadUrlAvailable, elsewhere a non-empty
    /// ContentUrl; either way the content must also be video. The platform test runs before the
    /// type test, so on Maui Extension must be non-null even for non-video content.
    /// </summary>
    [NotMapped]
    public bool CourseVisibility
    {
        get
        {
            if ((AppConstants.Platform == "Maui" ? IsDownloadUrlAvailable : !string.IsNullOrEmpty(ContentUrl)) && (EContentType == (short)Enums.EContentType.Video))
            {
                return true;
            }
            return false;
        }
        set { }
    }

    public bool DownloadButtonVisibility { get; set; }
    public int LocalUserId { get; set; }

    public int LocalContentId { get; set; }

    /// <summary>
    /// Video, AudioOnly, Pdf and Html offer a download; every other type, including Exam and
    /// OpenContent, does not.
    /// </summary>
    [NotMapped]
    public bool HasDownloadOption
    {
        get
        {
            switch (EContentType)
            {
                case (short)Enums.EContentType.Video:
                case (short)Enums.EContentType.AudioOnly:
                case (short)Enums.EContentType.Pdf:
                case (short)Enums.EContentType.Html:
                    return true;
                default:
                    return false;
            }

        }
    }

    /// <summary>
    /// Formats ExamPlayedDate with a fixed invariant pattern (unpadded day, short month name,
    /// four-digit year, 12-hour clock with AM/PM), so the text does not change with the user's
    /// culture.
    /// </summary>
    [NotMapped]
    public string ExamAttemptedDate
    {
        get
        {
            return "Attempted at: " + ExamPlayedDate.ToString("d MMM yyyy h:mm tt", CultureInfo.InvariantCulture);
        }
    }

    public int SeekTo { get; set; }
}

/// <summary>
/// Small summary of one content item and the product it belongs to, with no computed members.
/// </summary>
public class RioContentInfoDto
{
    public string ContentExtension { get; set; }

    public int ContentId { get; set; }

    public int ContentKey { get; set; }

    public long DurationInSeconds { get; set; }

    public int ProductId { get; set; }

    public int ProductCode { get; set; }

    public string ProductName { get; set; }

    public bool IsCorrupted { get; set; }
}
