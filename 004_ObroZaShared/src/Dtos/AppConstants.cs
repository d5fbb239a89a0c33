/*
 * Gathers shared settings in one static holder: server route paths, media file extensions, storage
 * key names, vault tag names and a set of runtime values that other code sets and reads. The const
 * members are fixed when the program is compiled. The static fields and properties form
 * process-wide mutable state that any caller can reassign, so a read returns whatever was last
 * written. Most routes are plain path strings, and a few carry a {0} slot that string.Format must
 * fill before use. Type initialization only builds the extension array and the downloads folder
 * path.
 */
using System;
using System.IO;

namespace ObroZa.Shared.Dtos
{
    /// <summary>
    /// Every member is static, so an instance of this class carries no data of its own; callers
    /// reach everything through the type name.
    /// </summary>
    public class AppConstants
    {
        public static string ZOOM_VERSION_NUMBER = "3.5.1";
        /// <summary>
        /// Being static readonly with no initializer, this flag keeps the default false after type
        /// initialization, and no later assignment can change it.
        /// </summary>
        public static readonly bool Iscommerce = default;
        public static string RuntimeLicense22 = "YOUR_RUNTIME_LICENSE_KEY_22";
        public static string RuntimeLicense24 = "YOUR_RUNTIME_LICENSE_KEY_24";

        /// <summary>
        /// The string is the same as its identifier, so it works as a key to look a stored value up
        /// by, not as a date value.
        /// </summary>
        public const string LastSyncDate = "LastSyncDate";

        /// <summary>
        /// Each entry is lower-case with a leading dot, the form Path.GetExtension returns. The
        /// array itself is not readonly, so any code can replace an element or the whole array for
        /// the rest of the process.
        /// </summary>
        public static string[] AllowedMediaExtensions = { ".mp4", ".mp3", ".pdf", ".zip", ".png", ".jpg", ".txt", ".riox", ".rio", ".rio21" };
        public static string BaseUrl = "https://app.example";

        public static string Account_GetUserData_Url = "/Api/Account/GetLoginUserData21";
        public static string Account_Register_Url = "/Api/Account/SignUp";
        public static string Account_SignUpWithGoogleRecaptcha = "/Api/Account/SignUpWithGoogleRecaptcha";
        public static string Account_GenerateToken_Url = "/Api/Account/GenerateToken21";
        public static string Account_ForgotPassword_Url = "/Account/ForgotPassword";
        public static string Acount_ChangePassword_Url = "/Account/ChangePassword";
        public static string Account_ValidateEmail_Url = "/Api/Account/ValidateEmail";
        public static string Account_ValidateMobile_Url = "/Api/Account/ValidateMobile";
        public static string Account_RegisterSerialKey_Url = "/Api/Account/RegisterSerialKey";
        public static string Account_DeRegisterSerialKey_Url = "/Api/Account/UnRegisterSerialKey";
        public static string Account_VersionDetails_Url = "/Api/Account/VersionDetails";
        public static string Account_VerificationCode_Url= "/Api/Account/GetVerificationCode";
        

        public static string Product_ActivationList_Url = "/Api/Services/Workspace/Activation/ActiveProductList";
        public static string Product_Retrieve_Url = "/Api/Services/Workspace/Product/Retrieve";


        public static string ExamAttempt_List_Url = "/Api/Services/Assessment/ExamAttempt/List";
        public static string ExamAttempt_Update_Url = "/Api/Services/Assessment/ExamAttempt/Update";
        /// <summary>
        /// The {0} slot must be filled before the string can be used as a route; for example,
        /// string.Format(ExamAttempt_Retrieve_Url, BaseUrl) puts BaseUrl in front of the path.
        /// Passing the string on unformatted leaves a literal "{0}" in it.
        /// </summary>
        public static string ExamAttempt_Retrieve_Url = "{0}/Api/Services/Assessment/ExamAttempt/Retrieve";
        public static string ExamAttempt_ChangeStatus_Url = "{0}/Api/Services/Assessment/ExamAttempt/ChangeStatus";

        public static string TheoryExam_Url = "/Subscriber/AddTheoryExam2";

        public static string S3_Url = "/File/S3Upload";
        public static string S3_List_Url = "/Api/Services/Workspace/S3s/List";
        public static string Activation_DetailList_Url= "/Api/Services/Assessment/ActivationDetail/list";
        public static string Activation_List_Url = "/Api/Services/Workspace/Activation/List2";

        public static string Activationlog_Create_Url = "/Api/Services/Workspace/ActivationLog/Create";
        public static string Activationlog_Retrieve_Url = "/Api/Services/Workspace/ActivationLog/Retrieve";

        public static string Analytics_AnalyticsDataByActivationId = "/Api/Services/BI/Analytics/GetAnalyticsDataByActivationId";
        public static string AnalyticsLog_Url = "/Api/Services/BI/AnalyticsLog/InsertBulkAnalytics2";
        public static string AnalyticsDetails_Url = "/Api/Services/BI/AnalyticsDetails/InsertBulkAnalytics2";
        public static string Content_PublisherStreamStatus_Url = "/Api/Services/Workspace/Content/GetpublisherStreamStatus";
        public static string Content_PlayToken_Url = "/Api/Services/Workspace/Content/GeneratePlayToken";

        public static string ContentQuery_Url = "Api/Services/Assessment/ContentQuery/Create";
        public static string ContentTags_Create_Url = "Api/Services/Assessment/ContentTags/Create";
        public static string ContentTags_List_Url = "/Api/Services/Assessment/ContentTags/list";
        /// <summary>
        /// This starts at 8080 and is settable, so code that reads it after another part of the
        /// program has assigned it gets the new port, not the default.
        /// </summary>
        public static int FreePort { get; set; } = 8080;
        public static string ConfUserLog_Url = "/Api/Services/Assessment/ConfUserLog/Create";
        public static string ConfUserLog_Update_Url = "/Api/Services/Assessment/ConfUserLog/Update";
        /// <summary>
        /// Like the exam attempt routes, this needs string.Format to fill {0} before it is usable.
        /// </summary>
        public static string file_m3u8_Url = "{0}/api/file.m3u8";

        /// <summary>
        /// This and the client id, secret and key file properties below have no initializer, so
        /// each stays null until some code assigns it; readers must allow for that.
        /// </summary>
        public static string M3u8File { get; set; }

        public static string M3u8ClientId { get; set; }
        public static string M3u8ClientSecret { get; set; }

        public static string KeyFile { get; set; }

        public static string KeyClientId { get; set; }
        public static string KeyClientSecret { get; set; }
        public static string WithinDevicesList = "/Api/Services/Workspace/DeviceDetails/List";
        public static string WithinDeviceCreateCall1 = "/Api/Services/Workspace/DeviceDetails/Create";
        public static string WithinDeviceUpdateCall1 = "/Api/Services/Workspace/DeviceDetails/Update";
        public static string GetStudentUnblockData = "/Api/Services/Workspace/Activation/GetStudentUnblockData";
        public static string UnblockAndRegisterSerialKey = "/Api/Account/UnablockAndRegisterSerialKey";
        public static string ActivateCouponCode = "/Api/Services/Workspace/CouponCodes/ActivateCouponCode";
        public static string ActivateCouponCodeRetrieve = "/Api/Services/Workspace/Activation/Retrieve";
        public static bool IsVideoFileOpened { get; set; }= false;
        public static string DeviceKey = "";
        /// <summary>
        /// The path is built once, at type initialization, by joining the platform's per-user
        /// application data folder with "Downloads". It is settable, so a later assignment replaces
        /// it for the whole process.
        /// </summary>
        public static string DownloadsFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Downloads");
        public static string UpdateCourseCompletionPercentage = "/Api/Services/Workspace/DeviceDetails/UpdateCourseCompletionPercentage";

        public static string SerialkeyDetails = "/Api/Services/Workspace/Activation/GetSerialkeyDetails";

        public static string GetVodGuid = "/Api/Services/Workspace/Content/Retrieve2";
        public static string GetVodUrl = "/Api/account/GetM3U8FilePath";
        public static string UploadExamData = "/Api/Services/Assessment/ExamAttempt/BulkUpdate";

        public static string LocalFilePath { get; set; }
        public static string LastLocalFilePath { get; set; }
        /// <summary>
        /// Platform has no initializer and is null until assigned; the two constants that follow
        /// are the platform strings defined alongside it.
        /// </summary>
        public static string Platform { get; set; }
        public const string PlatformMaui = "Maui";
        public const string PlatformBlazorAndroid = "Android";
        /// <summary>
        /// ".rio" is also listed in AllowedMediaExtensions as a separate literal, so editing one
        /// does not change the other.
        /// </summary>
        public const string VideoExtention = ".rio";
        public const string MP3Extenstion = ".mp3";
        public const string MP4Extenstion = ".mp4";
        public const string WAVExtenstion = ".wav";
        /// <summary>
        /// nameof makes the value the identifier's own text, so renaming the constant also changes
        /// the string every subscriber matches against.
        /// </summary>
        public const string INTERNET_ACCESS_TOPIC = nameof(INTERNET_ACCESS_TOPIC);
        public static string ActiveSerialKey { get; set; }

        public const string LoginDate = "LoginDate";
        public static bool IsStorePage { get; set; }
        /// <summary>
        /// The initializer gives this property a fixed past date instead of DateTime.MinValue, and
        /// that date stays until code assigns the real server date.
        /// </summary>
        public static DateTime ServerDate { get; set; } = new DateTime(1947, 8, 15);

        public const string CA_LastSyncKey = "CA_LastSyncDate";
        public const string APA_LastSyncKey = "APA_LastSyncDate";

        /// <summary>
        /// AppUserIdParam and UserId hold the same text, "UserId", so either one finds the same
        /// entry; changing one alone would split them.
        /// </summary>
        public const string Activation_productId = "ProductId";
        public const string AppUserIdParam = "UserId";
        public const string UserId = "UserId";
        public static string? PublicAddress { get; set; }
        public const string ExamAttempt_ActivationId = "ActivationId";
        public const string ExamAttempt_ContentId = "ContentId";
        public const string ExamAttempt_Status = "EStatus";

        // Content containers (vaults): the key callers pass to open one, the AES keys of the vault
        // and content-info passwords kept encrypted in them, where their info lives, and the
        // names of the tags on their files.
        public const string SECRET_KEY = "YOUR_CONTAINER_KEY";
        /// <summary>
        /// Key is defined as SECRET_KEY, so the two always hold the same text, and editing
        /// SECRET_KEY changes both.
        /// </summary>
        public const string Key = SECRET_KEY;
        public const string AES_SECRET = "YOUR_CONTAINER_AES_SECRET_32BYTE";
        public const string CONTENT_INFO_PASSWORD = "YOUR_CONTENT_INFO_PASSWORD_32BYT";
        public const string CONTENT_INFO_FOLDER = "info";
        /// <summary>
        /// Both file names are built from CONTENT_INFO_FOLDER, which gives "info/content.json" and
        /// "info/product.json"; renaming the folder moves both files together.
        /// </summary>
        public const string CONTENT_INFO_FILE_NAME = CONTENT_INFO_FOLDER + "/content.json";
        public const string PRODUCT_FILE_NAME = CONTENT_INFO_FOLDER + "/product.json";
        /// <summary>
        /// Each tag name below is the text after the SPECIAL_ prefix, for example
        /// SPECIAL_CONTENT_ID holds "CONTENT_ID". Since these are const, assemblies compiled
        /// against them keep the old text until they are rebuilt.
        /// </summary>
        public const string SPECIAL_CONTACT_EMAIL = "CONTACT_EMAIL";
        public const string SPECIAL_CONTACT_MOBILE = "CONTACT_MOBILE";
        public const string SPECIAL_CONTACT_NAME = "CONTACT_NAME";
        public const string SPECIAL_CONTENT_DISPLAY_NAME = "CONTENT_DISPLAY_NAME";
        public const string SPECIAL_CONTENT_EXTENSION = "CONTENT_EXTENSION";
        public const string SPECIAL_CONTENT_ID = "CONTENT_ID";
        public const string SPECIAL_CONTENT_KEY = "CONTENT_KEY";
        public const string SPECIAL_CONTENT_LENGTH = "CONTENT_LENGTH";
        public const string SPECIAL_CONTENT_MIME_TYPE = "CONTENT_MIME_TYPE";
        public const string SPECIAL_CONTENT_NAME = "CONTENT_NAME";
        public const string SPECIAL_CONTENT_SIZE = "CONTENT_SIZE";
        public const string SPECIAL_CONTENT_TITLE = "CONTENT_TITLE";
        public const string SPECIAL_CONTENT_TYPE = "CONTENT_TYPE";
        public const string SPECIAL_ENCRYPTION_DATE = "ENCRYPTION_DATE";
        public const string SPECIAL_E_OPENS = "E_OPENS";
        public const string SPECIAL_E_VALIDITY = "E_VALIDITY";
        public const string SPECIAL_E_WATCH_TIME = "E_WATCH_TIME";
        public const string SPECIAL_FILE_NAME = "FILE_NAME";
        public const string SPECIAL_IMAGE_URL = "IMAGE_URL";
        public const string SPECIAL_OPENS = "OPENS";
        public const string SPECIAL_PRODUCT_CODE = "PRODUCT_CODE";
        public const string SPECIAL_PRODUCT_ID = "PRODUCT_ID";
        public const string SPECIAL_PRODUCT_NAME = "PRODUCT_NAME";
        public const string SPECIAL_PUBLISHER_EMAIL = "PUBLISHER_EMAIL";
        public const string SPECIAL_PUBLISHER_ID = "PUBLISHER_ID";
        public const string SPECIAL_PUBLISHER_NAME = "PUBLISHER_NAME";
        public const string SPECIAL_REVISION = "REVISION";
        public const string SPECIAL_SECOND_SCREEN = "SECOND_SCREEN";
        public const string SPECIAL_SORT_ORDER = "SORT_ORDER";
        public const string SPECIAL_TENANT_ID = "TENANT_ID";
        public const string SPECIAL_VALIDITY = "VALIDITY";
        public const string SPECIAL_VALIDITY_IN_DAYS = "VALIDITY_IN_DAYS";
        public const string SPECIAL_WATCH_TIME = "WATCH_TIME";

        // The Windows host: the local web API's route, the script it runs after each navigation,
        // and the topic an exam publishes when it is suspended or resumed.
        public const string LocalWebApiRoute = "/api";
        /// <summary>
        /// The script sets the CSS user-select property to none on the root element, which turns
        /// off text selection for the whole page each time it runs.
        /// </summary>
        public const string NavigationCompletedScript = "document.documentElement.style.userSelect = 'none';";
        /// <summary>
        /// As with the topic above, nameof ties this topic's text to the identifier, so a rename
        /// changes what publishers and subscribers must agree on.
        /// </summary>
        public const string OnExamSuspended = nameof(OnExamSuspended);

        /// <summary>
        /// Each of these constants holds its own lower-case identifier as text, for example play
        /// holds "play", so matching against them is matching against those exact names.
        /// </summary>
        public const string play = nameof(play);
        public const string pause = nameof(pause);
        public const string ended = nameof(ended);
        public const string error = nameof(error);
        public const string ready = nameof(ready);
        public const string resolution = nameof(resolution);
        public const string speed = nameof(speed);

    }


}
