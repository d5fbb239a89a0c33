/*
 * Defines topic strings for publish/subscribe messages in one place, so that publishers and
 * subscribers use the same text. All but four values come from nameof, so each string equals its
 * constant's own identifier; for example, SHOW_SNACK is "SHOW_SNACK". Renaming such a constant
 * therefore changes the message text itself, and any code that matches on the old string stops
 * receiving it.
 */
namespace ObroZa.Client.Core.Services;

public static class PubSubMessages
{
    /// <summary>
    /// General UI messages: snacks, the navigation panel, theme, culture, profile, page title and
    /// the identity header back link.
    /// </summary>
    public const string SHOW_SNACK = nameof(SHOW_SNACK);
    public const string SHOW_MESSAGE = nameof(SHOW_MESSAGE);
    public const string OPEN_NAV_PANEL = nameof(OPEN_NAV_PANEL);
    public const string THEME_CHANGED = nameof(THEME_CHANGED);
    public const string CULTURE_CHANGED = nameof(CULTURE_CHANGED);
    public const string PROFILE_UPDATED = nameof(PROFILE_UPDATED);
    public const string PAGE_TITLE_CHANGED = nameof(PAGE_TITLE_CHANGED);
    public const string UPDATE_IDENTITY_HEADER_BACK_LINK = nameof(UPDATE_IDENTITY_HEADER_BACK_LINK);
    public const string IDENTITY_HEADER_BACK_LINK_CLICKED = nameof(IDENTITY_HEADER_BACK_LINK_CLICKED);

    /// <summary>
    /// Playback messages that open a video, MP4, audio, PDF, HTML, VOD or meeting view, plus screen
    /// protection, MCQ exam, disposal and watch-time update.
    /// </summary>
    public const string PLAY_VIDEO = nameof(PLAY_VIDEO);
    public const string PLAY_VIDEO_MP4 = nameof(PLAY_VIDEO_MP4);
    public const string PLAY_AUDIO = nameof(PLAY_AUDIO);
    public const string SHOW_PDF = nameof(SHOW_PDF);
    public const string SHOW_HTML = nameof(SHOW_HTML);
    public const string SHOW_VOD = nameof(SHOW_VOD);
    public const string SHOW_MEETING = nameof(SHOW_MEETING);
    public const string NAVIGATE_TO_ZOOM = nameof(NAVIGATE_TO_ZOOM);
    public const string PROTECT_SCREEN = nameof(PROTECT_SCREEN);
    /// <summary>
    /// This is distinct from SHOW_MCQ_EXAM further down; the two strings differ by one underscore,
    /// so they are separate topics.
    /// </summary>
    public const string SHOW_MCQEXAM = nameof(SHOW_MCQEXAM);
    public const string DISPOSE = nameof(DISPOSE);
    public const string UPDATE_WATCHTIME = nameof(UPDATE_WATCHTIME);

    /// <summary>
    /// Full_SCREEN keeps its mixed case in the string, because nameof copies the identifier
    /// exactly.
    /// </summary>
    public const string Full_SCREEN = nameof(Full_SCREEN);
    public const string CLOSE_APP = nameof(CLOSE_APP);
    public const string STOP_LOGGING=nameof(STOP_LOGGING);
    public const string SHOW_OPEN_VOD = nameof(SHOW_OPEN_VOD);
    
    /// <summary>
    /// Exam flow and web view messages: MCQ exam, navigation to the exam report, the exam PDF,
    /// closing the exam or the video, and the back button.
    /// </summary>
    public const string SHOW_MCQ_EXAM = nameof(SHOW_MCQ_EXAM);
    public const string NAVIGATE_TO_EXAM_REPORT  = nameof(NAVIGATE_TO_EXAM_REPORT);    
    public const string SHOW_EXAM_PDF  = nameof(SHOW_EXAM_PDF);
    public const string CLOSE_EXAM = nameof(CLOSE_EXAM);
    public const string WEB = nameof(WEB);
    public const string REDIRECT_FROM_WEBVIEW = nameof(REDIRECT_FROM_WEBVIEW);
    public const string CLOSE_VIDEO = nameof(CLOSE_VIDEO);
    public const string BACK_BTN_PRESSED = nameof(BACK_BTN_PRESSED);

    /// <summary>
    /// Messages for overlays, player loading, resume and the playing state.
    /// </summary>
    public const string END_TIMER_AUTO = nameof(END_TIMER_AUTO);
    public const string SHOW_OVERLAY = nameof(SHOW_OVERLAY);
    public const string LOCK_SCREEN_OVERLAY = nameof(LOCK_SCREEN_OVERLAY);
    public const string HIDE_SCREEN_OVERLAY = nameof(HIDE_SCREEN_OVERLAY);
    public const string LOAD_PLAYER = nameof(LOAD_PLAYER);
    public const string SHOW_RESUME = nameof(SHOW_RESUME);
    public const string IS_PINETURE_MODE = nameof(IS_PINETURE_MODE);
    public const string IS_VIDEO_PLAYING = nameof(IS_VIDEO_PLAYING);
    public const string REFRESH_CLIENT_SCREEN = nameof(REFRESH_CLIENT_SCREEN);

    // Topics the Windows host subscribes to, to open its windows. Where the Core publishes the
    // same message under a name of its own, the topic is that name.
    public const string EventPlayHtmlPage = "play_file2";
    public const string EventShowPlayWithFlyWindow = "play_youtube";
    public const string EventShowPageInWindow = "preview_pdf";
    public const string EventShowZoomMeeting = "ZoomReceiver";
    public const string EventShowPage = nameof(EventShowPage);
    public const string EventShowFloatProduct = nameof(EventShowFloatProduct);
    public const string EventShowExamWindow = nameof(EventShowExamWindow);
    public const string EventShowHtmlPage = nameof(EventShowHtmlPage);
    public const string EventShowNotice = nameof(EventShowNotice);
    public const string EventShowPageInFile = nameof(EventShowPageInFile);
    public const string EventShowExamDetails = nameof(EventShowExamDetails);
    public const string EventChangeWindowStyle = nameof(EventChangeWindowStyle);
    public const string EventRestartApp = nameof(EventRestartApp);
}
