namespace ObroZa.Client.Core;

/// <summary>
/// Storage keys the Core reads and writes.
/// </summary>
public static class LocalStorageConstant
{
    public const string LastTokenTime = "lastTokenTime";
}

/// <summary>
/// Names whose nameof is used as a storage key.
/// </summary>
public static class NavNames
{
    public const string UserId = nameof(UserId);
}

/// <summary>
/// Storage keys the pages read and write.
/// </summary>
public static class StorageKeys
{
    public const string UserId = "UserId";
    public const string LOCAL_USER_ID = "UserId";
    public const string UserName = "userName";
    public const string ViewName = "displayName";
    public const string LastDateTimeOnline = nameof(LastDateTimeOnline);
}

public static class StorageConstants
{
    public const string NetworkType = nameof(NetworkType);
}

public static class StringConstants
{
    public const string Slash = "/";
}

public static class AppRoutes
{
    public const string ExamPage = "/exam/{ExamId:int}";
}

public static class Urls
{
    public const string CoursePage = "/course";
    public const string ReportPage = "/report";
}

public static class ClientPaths
{
    public const string ProductsListingPage = "/";
}

public static class ApplicationPaths
{
    public const string MandatoryForceUpdate = "/mandatoryupdate/";
}

public static class RouteConstants
{
    public const string EXAM_DETAIL = "/initexam";
}

/// <summary>
/// Names of pub/sub messages and JavaScript functions the shell and pages share.
/// </summary>
public static class ClientConstants
{
    public const string DownloadReport = nameof(DownloadReport);
    public const string DownloadModelAnswer = nameof(DownloadModelAnswer);
    public const string DownloadCheckedReport = nameof(DownloadCheckedReport);

    public static class PubSubMessages
    {
        public const string TOGGLE_MENU = nameof(TOGGLE_MENU);
        public const string NAVIGATE_TO = nameof(NAVIGATE_TO);
        public const string SEND_CALCULATED_DIMENSION = nameof(SEND_CALCULATED_DIMENSION);
    }

    public static class JSFunctions
    {
        public const string GET_DIMENSIONS = "getDimensions";
        public const string GET_NAV_COLLAPSE_STATE = "nav-collapsed";
    }
}

public static class MessageNames
{
    public const string PDF_LOADED = nameof(PDF_LOADED);
}

public static class ChannelMessages
{
    public const string StateHasChanged = nameof(StateHasChanged);
}

public static class AppEvents
{
    public const string OnStatusChange = nameof(OnStatusChange);
}

public static class AppPubSubMessages
{
    public const string IncreaseProgressVisible = nameof(IncreaseProgressVisible);
}

public static class PubSubMessageTypes
{
    public const string GoToExamPage = nameof(GoToExamPage);
}

public static class JSInteropFunctions
{
    public const string ToggleHelperBackgroundScroll = "toggleHelperBackgroundScroll";
    public const string SetBodyOverflow = "setBodyOverflow";
}

/// <summary>
/// Names the layout and header compare the current address, theme and opened files with.
/// </summary>
public static class ConstantStrings
{
    public const string HomPage = "home";
    public const string HomPage2 = "my-courses";
    public const string RealPlayer = "videopage";
    public const string ObroZaer = "openvideopage";
    public const string MediaPlayer = "pdfpage";
    public const string ProfilePage = "/profile";
    public const string AccountPage = "/account";
    public const string SettingsPage = "/settings";
    public const string Dark = nameof(Dark);
    public const string Light = nameof(Light);
    public const string SelectedTheme = nameof(SelectedTheme);
    public const string ToggleMenu = nameof(ToggleMenu);
    public const string HideVideoMenuButton = nameof(HideVideoMenuButton);
    public const string SubscribedClientEmail = "email";
    public const string SubscribedClientUsername = "userName";
    public const string SubscribedClientDisplayName = "displayName";
    public const string FileAlreadyOpenedTitle = "File already opened";
    public const string FileAlreadyOpenedMessage = "This file is already open.";
    public const string PreviousFolderName = nameof(PreviousFolderName);
    public const string ReaderMode = nameof(ReaderMode);
    public const string EpubReaderMode = "Epub";
    public const string DocReaderMode = "Doc";
    // The header opens a picked file in the Windows host's windows through these topics.
    public const string PdfPlayer = Services.PubSubMessages.EventShowPageInWindow;
    public const string VideoPlayer = nameof(VideoPlayer);
    public const string RioMediaPlayer = Services.PubSubMessages.EventPlayHtmlPage;
    public const string VideoContentType = "video";
    public const string AudioContentType = "audio";
    public const string MobilePlatform = "Maui";
}

/// <summary>
/// Platform names as IBitDeviceCoordinator.GetDevicePlatform reports them.
/// </summary>
public static class RioConstants
{
    public static class AppPlatform
    {
        public const string Android = nameof(Android);
        public const string iOS = nameof(iOS);
        public const string MacCatalyst = nameof(MacCatalyst);
        public const string macOS = nameof(macOS);
        public const string Windows = nameof(Windows);
        public const string WinUI = nameof(WinUI);
    }
}

/// <summary>
/// Platform names that AppConstants.Platform is compared with.
/// </summary>
public static class AppPlatform
{
    public const string IOs = "iOS";

    /// <summary>
    /// True when the app runs on Windows (the WPF host).
    /// </summary>
    public static bool IsWindows => OperatingSystem.IsWindows();
}

/// <summary>
/// Download states as RioContentDto.DownloadStatus holds them (the names of Downloader's DownloadStatus).
/// </summary>
public static class RioDownloaderStatics
{
    public const string Completed = nameof(Completed);
}

/// <summary>
/// Sort keys of the course page's content list.
/// </summary>
public static class RioSortKeyStatic
{
    public const string Title = nameof(Title);
    public const string TitleDescending = nameof(TitleDescending);
    public const string Progress = nameof(Progress);
    public const string ProgressDescending = nameof(ProgressDescending);
}

/// <summary>
/// Localizer keys of the course page.
/// </summary>
public static class LanguageKeys
{
    public const string CONTENTS_LIST_OVERVIEW = nameof(CONTENTS_LIST_OVERVIEW);
    public const string DOWNLOAD_COURSE = nameof(DOWNLOAD_COURSE);
    public const string COURSE_PAGE_FOOTER_TITLE = nameof(COURSE_PAGE_FOOTER_TITLE);
    public const string CONTENTS_LIST_WITH_THIS_COURSE = nameof(CONTENTS_LIST_WITH_THIS_COURSE);
}

/// <summary>
/// Texts of a lesson's download state.
/// </summary>
public static class Translations
{
    public const string DownloadVideoFile_You_have_to_download_this_video = "You have to download this video";
    public const string DownloadVideoFile_The_video_is_downloading = "The video is downloading";
    public const string DownloadVideoFile_The_video_has_been_downloaded = "The video has been downloaded";
}

/// <summary>
/// Texts of the course page's download dialogs; Downloading takes the percentage as {0}.
/// </summary>
public static class SekuwaLang
{
    public const string Success = "Success";
    public const string Error = "Error";
    public const string Unknown = "Unknown";
    public const string RemoveFileSuccessFooterMessage = "The file has been removed.";
    public const string DownloadErrorMessage = "The file could not be downloaded from ";
    public const string DownloadErrorMessageCallAdmin = "Please contact the administrator.";
    public const string DownloadCancellMessage = "The download has been cancelled.";
    public const string Downloading = "Downloading {0}%";
    public const string DownloadComplete = "Download complete";
}

/// <summary>
/// Comment texts of the theory-exam review.
/// </summary>
public static class RespondTheoryExamCommentsHandler
{
    public const string GeneralDefaultComment = "General default comment";
}

/// <summary>
/// Names of the events the video players report.
/// </summary>
public static class PlayerEventMessages
{
    public const string PLAY = "play";
    public const string PAUSE = "pause";
    public const string PLAYING = "playing";
    public const string VIDEO_ENDED = "ended";
    public const string ERROR = "error";
    public const string NEXT = "next";
    public const string SCREEN_CONFLICT = "screen_conflict";
    public const string LOCK_SCREEN = "lock_screen";
}

public static class BitAccountResource
{
    public const string pleaseDisableMirroring = "Please disable screen mirroring";
    public const string mirroringDescriptions = "Playback is paused while the screen is mirrored or a second screen is connected.";
}
