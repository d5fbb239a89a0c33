using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
namespace ObroZa.Shared.Dtos
{
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified
    )]

    [JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.UserDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignInResponseDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.RefreshRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.EditUserDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Exceptions.RestErrorInfo))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendConfirmationEmailRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ConfirmEmailRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SendResetPasswordEmailRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordRequestDto))]
    [JsonSerializable(typeof(EvtaBexDto))]
    [JsonSerializable(typeof(List<EvtaBexDto>))]
    [JsonSerializable(typeof(EvtaBexJsonDto))]
    [JsonSerializable(typeof(List<EvtaBexJsonDto>))]
    [JsonSerializable(typeof(RioModuleDto))]
    [JsonSerializable(typeof(List<RioModuleDto>))]
    [JsonSerializable(typeof(RioContentDto))]
    [JsonSerializable(typeof(List<RioContentDto>))]
    [JsonSerializable(typeof(SerialKeyActivationDto))]
    [JsonSerializable(typeof(ActivateCouponCodeDto))]
    [JsonSerializable(typeof(SerialKeyActivationResponseDto))]
    [JsonSerializable(typeof(ActivationRetriveDto))]
    [JsonSerializable(typeof(ActivateCouponCodeRetriveResponceDto))]
    [JsonSerializable(typeof(Analytics21))]
    [JsonSerializable(typeof(AnalyticsDetails21))]
    [JsonSerializable(typeof(AnalyticsLog21))]
    [JsonSerializable(typeof(DailyProductConsumption))]
    [JsonSerializable(typeof(AnalyticsLogforweek21))]
    [JsonSerializable(typeof(SerialkeyRegisterDto))]
    [JsonSerializable(typeof(SerialkeyDeregisterDto))]
    [JsonSerializable(typeof(List<Analytics21>))]
    [JsonSerializable(typeof(List<AnalyticsDetails21>))]
    [JsonSerializable(typeof(List<AnalyticsLog21>))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequest))]
    [JsonSerializable(typeof(Serenity.Services.ServiceRequest))]
    [JsonSerializable(typeof(Serenity.Services.ServiceResponse))]
    [JsonSerializable(typeof(Serenity.Services.RetrieveResponse<ObroZa.Shared.Dtos.Identity.UserDto>))]
    [JsonSerializable(typeof(ObroZa.Shared.Exceptions.AuthErrorInfo))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.TokenResponseDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SubmitOtpResponseDto))]
    [JsonSerializable(typeof(CourseCompletion))]
    [JsonSerializable(typeof(Entity))]
    [JsonSerializable(typeof(Activation))]
    [JsonSerializable(typeof(object))]
    [JsonSerializable(typeof(ServerDateTime))]


    [JsonSerializable(typeof(Serenity.Services.SaveRequest<UserInactiveLogRequestDto>))]
    [JsonSerializable(typeof(Serenity.Services.SaveResponse))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<EvtaBexDto>))]
    [JsonSerializable(typeof(EqualityfilterforActivation))]
    [JsonSerializable(typeof(ActivationListDto))]
    [JsonSerializable(typeof(UserInactiveLogResponseDto))]
    [JsonSerializable(typeof(UpdateProfileRequestDto))]
    [JsonSerializable(typeof(UpdateProfileResponseDto))]
    [JsonSerializable(typeof(UnblockRequest))]
    [JsonSerializable(typeof(SerialkeyRegisterRequest))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Entiti))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Vod))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
    [JsonSerializable(typeof(Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.36514")]
    public partial class AppJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static readonly JsonSerializerOptions s_defaultOptions = new JsonSerializerOptions() { PropertyNamingPolicy = null };

        /// <summary>
        /// The default instance of the <see cref="AppJsonContext"/> class.
        /// </summary>
        public static AppJsonContext Default { get; } = new AppJsonContext(new JsonSerializerOptions(s_defaultOptions));

        private static readonly JsonEncodedText PropName_CouponCode = JsonEncodedText.Encode("CouponCode");
        private static readonly JsonEncodedText PropName_SerialKeyId = JsonEncodedText.Encode("SerialKeyId");
        private static readonly JsonEncodedText PropName_UserId = JsonEncodedText.Encode("UserId");
        private static readonly JsonEncodedText PropName_ProductId = JsonEncodedText.Encode("ProductId");
        private static readonly JsonEncodedText PropName_EKeyStatus = JsonEncodedText.Encode("EKeyStatus");
        private static readonly JsonEncodedText PropName_PublisherId = JsonEncodedText.Encode("PublisherId");
        private static readonly JsonEncodedText PropName_TenantId = JsonEncodedText.Encode("TenantId");
        private static readonly JsonEncodedText PropName_DeviceKey = JsonEncodedText.Encode("DeviceKey");
        private static readonly JsonEncodedText PropName_Unblocked = JsonEncodedText.Encode("Unblocked");
        private static readonly JsonEncodedText PropName_Unregistered = JsonEncodedText.Encode("Unregistered");
        private static readonly JsonEncodedText PropName_ValidFrom = JsonEncodedText.Encode("ValidFrom");
        private static readonly JsonEncodedText PropName_ValidTo = JsonEncodedText.Encode("ValidTo");
        private static readonly JsonEncodedText PropName_IsActive = JsonEncodedText.Encode("IsActive");
        private static readonly JsonEncodedText PropName_CourseCompletionPercentage = JsonEncodedText.Encode("CourseCompletionPercentage");
        private static readonly JsonEncodedText PropName_EqualityFilter = JsonEncodedText.Encode("EqualityFilter");
        private static readonly JsonEncodedText PropName_EntityId = JsonEncodedText.Encode("EntityId");
        private static readonly JsonEncodedText PropName_Log = JsonEncodedText.Encode("Log");
        private static readonly JsonEncodedText PropName__Id = JsonEncodedText.Encode("_Id");
        private static readonly JsonEncodedText PropName_Id = JsonEncodedText.Encode("Id");
        private static readonly JsonEncodedText PropName_ActivationId = JsonEncodedText.Encode("ActivationId");
        private static readonly JsonEncodedText PropName_ContentId = JsonEncodedText.Encode("ContentId");
        private static readonly JsonEncodedText PropName_AdditionalOpens = JsonEncodedText.Encode("AdditionalOpens");
        private static readonly JsonEncodedText PropName_AdditionalWatchTime = JsonEncodedText.Encode("AdditionalWatchTime");
        private static readonly JsonEncodedText PropName_ConsumedOpens = JsonEncodedText.Encode("ConsumedOpens");
        private static readonly JsonEncodedText PropName_ConsumedWatchTime = JsonEncodedText.Encode("ConsumedWatchTime");
        private static readonly JsonEncodedText PropName_LastSyncId = JsonEncodedText.Encode("LastSyncId");
        private static readonly JsonEncodedText PropName_LastSyncDate = JsonEncodedText.Encode("LastSyncDate");
        private static readonly JsonEncodedText PropName_LastPlayedAt = JsonEncodedText.Encode("LastPlayedAt");
        private static readonly JsonEncodedText PropName_SyncId = JsonEncodedText.Encode("SyncId");
        private static readonly JsonEncodedText PropName_OpensDetails = JsonEncodedText.Encode("OpensDetails");
        private static readonly JsonEncodedText PropName_WatchTimeInSecondsDetails = JsonEncodedText.Encode("WatchTimeInSecondsDetails");
        private static readonly JsonEncodedText PropName_StartDateTimeDetails = JsonEncodedText.Encode("StartDateTimeDetails");
        private static readonly JsonEncodedText PropName_EndDateTimeDetails = JsonEncodedText.Encode("EndDateTimeDetails");
        private static readonly JsonEncodedText PropName_ContentKey = JsonEncodedText.Encode("ContentKey");
        private static readonly JsonEncodedText PropName_StartedAt = JsonEncodedText.Encode("StartedAt");
        private static readonly JsonEncodedText PropName_EndedAt = JsonEncodedText.Encode("EndedAt");
        private static readonly JsonEncodedText PropName_WatchDurationInSeconds = JsonEncodedText.Encode("WatchDurationInSeconds");
        private static readonly JsonEncodedText PropName_Sync = JsonEncodedText.Encode("Sync");
        private static readonly JsonEncodedText PropName_SyncDate = JsonEncodedText.Encode("SyncDate");
        private static readonly JsonEncodedText PropName_DeviceId = JsonEncodedText.Encode("DeviceId");
        private static readonly JsonEncodedText PropName_DeviceName = JsonEncodedText.Encode("DeviceName");
        private static readonly JsonEncodedText PropName_DeviceIdeom = JsonEncodedText.Encode("DeviceIdeom");
        private static readonly JsonEncodedText PropName_DeviceType = JsonEncodedText.Encode("DeviceType");
        private static readonly JsonEncodedText PropName_PublicIpAddress = JsonEncodedText.Encode("PublicIpAddress");
        private static readonly JsonEncodedText PropName_UsageDate = JsonEncodedText.Encode("UsageDate");
        private static readonly JsonEncodedText PropName_UsageDay = JsonEncodedText.Encode("UsageDay");
        private static readonly JsonEncodedText PropName_Opens = JsonEncodedText.Encode("Opens");
        private static readonly JsonEncodedText PropName_WatchTime = JsonEncodedText.Encode("WatchTime");
        private static readonly JsonEncodedText PropName_apiID = JsonEncodedText.Encode("apiID");
        private static readonly JsonEncodedText PropName_StartDate = JsonEncodedText.Encode("StartDate");
        private static readonly JsonEncodedText PropName_EndDate = JsonEncodedText.Encode("EndDate");
        private static readonly JsonEncodedText PropName_Entities = JsonEncodedText.Encode("Entities");
        private static readonly JsonEncodedText PropName_Date = JsonEncodedText.Encode("Date");
        private static readonly JsonEncodedText PropName_TotalWatchDurationInMinutes = JsonEncodedText.Encode("TotalWatchDurationInMinutes");
        private static readonly JsonEncodedText PropName_Activation = JsonEncodedText.Encode("Activation");
        private static readonly JsonEncodedText PropName_ProductName = JsonEncodedText.Encode("ProductName");
        private static readonly JsonEncodedText PropName_Serialkey = JsonEncodedText.Encode("Serialkey");
        private static readonly JsonEncodedText PropName_ScoreMessage = JsonEncodedText.Encode("ScoreMessage");
        private static readonly JsonEncodedText PropName_ProductImage = JsonEncodedText.Encode("ProductImage");
        private static readonly JsonEncodedText PropName_MarksObtained = JsonEncodedText.Encode("MarksObtained");
        private static readonly JsonEncodedText PropName_OutOfMarks = JsonEncodedText.Encode("OutOfMarks");
        private static readonly JsonEncodedText PropName_ContentID = JsonEncodedText.Encode("ContentID");
        private static readonly JsonEncodedText PropName_Email = JsonEncodedText.Encode("Email");
        private static readonly JsonEncodedText PropName_Token = JsonEncodedText.Encode("Token");
        private static readonly JsonEncodedText PropName_FullName = JsonEncodedText.Encode("FullName");
        private static readonly JsonEncodedText PropName_Gender = JsonEncodedText.Encode("Gender");
        private static readonly JsonEncodedText PropName_BirthDate = JsonEncodedText.Encode("BirthDate");
        private static readonly JsonEncodedText PropName_RefreshToken = JsonEncodedText.Encode("RefreshToken");
        private static readonly JsonEncodedText PropName_NewPassword = JsonEncodedText.Encode("NewPassword");
        private static readonly JsonEncodedText PropName_ResetCode = JsonEncodedText.Encode("ResetCode");
        private static readonly JsonEncodedText PropName_Password = JsonEncodedText.Encode("Password");
        private static readonly JsonEncodedText PropName_ConfirmPassword = JsonEncodedText.Encode("ConfirmPassword");
        private static readonly JsonEncodedText PropName_UserName = JsonEncodedText.Encode("UserName");
        private static readonly JsonEncodedText PropName_token = JsonEncodedText.Encode("token");
        private static readonly JsonEncodedText PropName_DisplayName = JsonEncodedText.Encode("DisplayName");
        private static readonly JsonEncodedText PropName_MobileNumber = JsonEncodedText.Encode("MobileNumber");
        private static readonly JsonEncodedText PropName_Countrycode = JsonEncodedText.Encode("Countrycode");
        private static readonly JsonEncodedText PropName_GoogleRecaptchaResponse = JsonEncodedText.Encode("GoogleRecaptchaResponse");
        private static readonly JsonEncodedText PropName_ConfirmEmail = JsonEncodedText.Encode("ConfirmEmail");
        private static readonly JsonEncodedText PropName_CountryCode = JsonEncodedText.Encode("CountryCode");
        private static readonly JsonEncodedText PropName_Recaptcha = JsonEncodedText.Encode("Recaptcha");
        private static readonly JsonEncodedText PropName_PlainRecaptcha = JsonEncodedText.Encode("PlainRecaptcha");
        private static readonly JsonEncodedText PropName_EncryptedRecaptcha = JsonEncodedText.Encode("EncryptedRecaptcha");
        private static readonly JsonEncodedText PropName_OTP = JsonEncodedText.Encode("OTP");
        private static readonly JsonEncodedText PropName_EmailVerificationCode = JsonEncodedText.Encode("EmailVerificationCode");
        private static readonly JsonEncodedText PropName_SMSVerificationCode = JsonEncodedText.Encode("SMSVerificationCode");
        private static readonly JsonEncodedText PropName_TokenType = JsonEncodedText.Encode("TokenType");
        private static readonly JsonEncodedText PropName_AccessToken = JsonEncodedText.Encode("AccessToken");
        private static readonly JsonEncodedText PropName_IdToken = JsonEncodedText.Encode("IdToken");
        private static readonly JsonEncodedText PropName_ExpiresIn = JsonEncodedText.Encode("ExpiresIn");
        private static readonly JsonEncodedText PropName_Username = JsonEncodedText.Encode("Username");
        private static readonly JsonEncodedText PropName_Permission = JsonEncodedText.Encode("Permission");
        private static readonly JsonEncodedText PropName_MobilePhoneNumber = JsonEncodedText.Encode("MobilePhoneNumber");
        private static readonly JsonEncodedText PropName_MobilePhoneVerified = JsonEncodedText.Encode("MobilePhoneVerified");
        private static readonly JsonEncodedText PropName_EmailVerified = JsonEncodedText.Encode("EmailVerified");
        private static readonly JsonEncodedText PropName_UserImage = JsonEncodedText.Encode("UserImage");
        private static readonly JsonEncodedText PropName_AndroidAppVersion = JsonEncodedText.Encode("AndroidAppVersion");
        private static readonly JsonEncodedText PropName_WindowsAppVersion = JsonEncodedText.Encode("WindowsAppVersion");
        private static readonly JsonEncodedText PropName_IosAppVersion = JsonEncodedText.Encode("IosAppVersion");
        private static readonly JsonEncodedText PropName_MacAppVersion = JsonEncodedText.Encode("MacAppVersion");
        private static readonly JsonEncodedText PropName_MandatoryUpdate = JsonEncodedText.Encode("MandatoryUpdate");
        private static readonly JsonEncodedText PropName_Message = JsonEncodedText.Encode("Message");
        private static readonly JsonEncodedText PropName_Title = JsonEncodedText.Encode("Title");
        private static readonly JsonEncodedText PropName_Serverkey = JsonEncodedText.Encode("Serverkey");
        private static readonly JsonEncodedText PropName_SenderId = JsonEncodedText.Encode("SenderId");
        private static readonly JsonEncodedText PropName_UToken = JsonEncodedText.Encode("UToken");
        private static readonly JsonEncodedText PropName_PushMessageId = JsonEncodedText.Encode("PushMessageId");
        private static readonly JsonEncodedText PropName_SentTries = JsonEncodedText.Encode("SentTries");
        private static readonly JsonEncodedText PropName_SentOnUtc = JsonEncodedText.Encode("SentOnUtc");
        private static readonly JsonEncodedText PropName_InsertDate = JsonEncodedText.Encode("InsertDate");
        private static readonly JsonEncodedText PropName_InsertUserId = JsonEncodedText.Encode("InsertUserId");
        private static readonly JsonEncodedText PropName_UpdateDate = JsonEncodedText.Encode("UpdateDate");
        private static readonly JsonEncodedText PropName_UpdateUserId = JsonEncodedText.Encode("UpdateUserId");
        private static readonly JsonEncodedText PropName_HasError = JsonEncodedText.Encode("HasError");
        private static readonly JsonEncodedText PropName_IsRead = JsonEncodedText.Encode("IsRead");
        private static readonly JsonEncodedText PropName_Result = JsonEncodedText.Encode("Result");
        private static readonly JsonEncodedText PropName_FCMProjectId = JsonEncodedText.Encode("FCMProjectId");
        private static readonly JsonEncodedText PropName_ImageUrl = JsonEncodedText.Encode("ImageUrl");
        private static readonly JsonEncodedText PropName_ClickAction = JsonEncodedText.Encode("ClickAction");
        private static readonly JsonEncodedText PropName_additionalUrl = JsonEncodedText.Encode("additionalUrl");
        private static readonly JsonEncodedText PropName_InstallationId = JsonEncodedText.Encode("InstallationId");
        private static readonly JsonEncodedText PropName_Platform = JsonEncodedText.Encode("Platform");
        private static readonly JsonEncodedText PropName_PushChannel = JsonEncodedText.Encode("PushChannel");
        private static readonly JsonEncodedText PropName_P256dh = JsonEncodedText.Encode("P256dh");
        private static readonly JsonEncodedText PropName_Auth = JsonEncodedText.Encode("Auth");
        private static readonly JsonEncodedText PropName_Endpoint = JsonEncodedText.Encode("Endpoint");
        private static readonly JsonEncodedText PropName_Name = JsonEncodedText.Encode("Name");
        private static readonly JsonEncodedText PropName_Thumbnail = JsonEncodedText.Encode("Thumbnail");
        private static readonly JsonEncodedText PropName_ExamId = JsonEncodedText.Encode("ExamId");
        private static readonly JsonEncodedText PropName_SortOrder = JsonEncodedText.Encode("SortOrder");
        private static readonly JsonEncodedText PropName_ShortDescription = JsonEncodedText.Encode("ShortDescription");
        private static readonly JsonEncodedText PropName_SecureServerUrl = JsonEncodedText.Encode("SecureServerUrl");
        private static readonly JsonEncodedText PropName_LastPlayedContent = JsonEncodedText.Encode("LastPlayedContent");
        private static readonly JsonEncodedText PropName_LongDescription = JsonEncodedText.Encode("LongDescription");
        private static readonly JsonEncodedText PropName_SupportsStandard = JsonEncodedText.Encode("SupportsStandard");
        private static readonly JsonEncodedText PropName_SupportsWidescreen = JsonEncodedText.Encode("SupportsWidescreen");
        private static readonly JsonEncodedText PropName_ModuleId = JsonEncodedText.Encode("ModuleId");
        private static readonly JsonEncodedText PropName_ModuleName = JsonEncodedText.Encode("ModuleName");
        private static readonly JsonEncodedText PropName_Extension = JsonEncodedText.Encode("Extension");
        private static readonly JsonEncodedText PropName_EContentType = JsonEncodedText.Encode("EContentType");
        private static readonly JsonEncodedText PropName_IsDownloadedfile = JsonEncodedText.Encode("IsDownloadedfile");
        private static readonly JsonEncodedText PropName_ExamPlayedDate = JsonEncodedText.Encode("ExamPlayedDate");
        private static readonly JsonEncodedText PropName_ExamAttemptCount = JsonEncodedText.Encode("ExamAttemptCount");
        private static readonly JsonEncodedText PropName_Examattempted = JsonEncodedText.Encode("Examattempted");
        private static readonly JsonEncodedText PropName_IsComplementary = JsonEncodedText.Encode("IsComplementary");
        private static readonly JsonEncodedText PropName_SignedStreamingUrl = JsonEncodedText.Encode("SignedStreamingUrl");
        private static readonly JsonEncodedText PropName_SignedDraftStreamingUrl = JsonEncodedText.Encode("SignedDraftStreamingUrl");
        private static readonly JsonEncodedText PropName_ProductTotalAllowedDuration = JsonEncodedText.Encode("ProductTotalAllowedDuration");
        private static readonly JsonEncodedText PropName_NotNull = JsonEncodedText.Encode("NotNull");
        private static readonly JsonEncodedText PropName_downloadedFilePath = JsonEncodedText.Encode("downloadedFilePath");
        private static readonly JsonEncodedText PropName_DraftDurationInSeconds = JsonEncodedText.Encode("DraftDurationInSeconds");
        private static readonly JsonEncodedText PropName_DraftMimeType = JsonEncodedText.Encode("DraftMimeType");
        private static readonly JsonEncodedText PropName_DraftLength = JsonEncodedText.Encode("DraftLength");
        private static readonly JsonEncodedText PropName_DraftSize = JsonEncodedText.Encode("DraftSize");
        private static readonly JsonEncodedText PropName_DraftFileSize = JsonEncodedText.Encode("DraftFileSize");
        private static readonly JsonEncodedText PropName_DraftFileCheckSum = JsonEncodedText.Encode("DraftFileCheckSum");
        private static readonly JsonEncodedText PropName_DraftContentUrl = JsonEncodedText.Encode("DraftContentUrl");
        private static readonly JsonEncodedText PropName_DraftFallbackUrl1 = JsonEncodedText.Encode("DraftFallbackUrl1");
        private static readonly JsonEncodedText PropName_DraftFallbackUrl2 = JsonEncodedText.Encode("DraftFallbackUrl2");
        private static readonly JsonEncodedText PropName_DraftFallbackUrl3 = JsonEncodedText.Encode("DraftFallbackUrl3");
        private static readonly JsonEncodedText PropName_DraftStreamingUrl = JsonEncodedText.Encode("DraftStreamingUrl");
        private static readonly JsonEncodedText PropName_DurationInSeconds = JsonEncodedText.Encode("DurationInSeconds");
        private static readonly JsonEncodedText PropName_MimeType = JsonEncodedText.Encode("MimeType");
        private static readonly JsonEncodedText PropName_Length = JsonEncodedText.Encode("Length");
        private static readonly JsonEncodedText PropName_Size = JsonEncodedText.Encode("Size");
        private static readonly JsonEncodedText PropName_FileSize = JsonEncodedText.Encode("FileSize");
        private static readonly JsonEncodedText PropName_DownloadFilePath = JsonEncodedText.Encode("DownloadFilePath");
        private static readonly JsonEncodedText PropName_AmsVodUrl = JsonEncodedText.Encode("AmsVodUrl");
        private static readonly JsonEncodedText PropName_AppNameVod = JsonEncodedText.Encode("AppNameVod");
        private static readonly JsonEncodedText PropName_FileCheckSum = JsonEncodedText.Encode("FileCheckSum");
        private static readonly JsonEncodedText PropName_SerialKeyAllowSecondScreen = JsonEncodedText.Encode("SerialKeyAllowSecondScreen");
        private static readonly JsonEncodedText PropName_ProductOpens = JsonEncodedText.Encode("ProductOpens");
        private static readonly JsonEncodedText PropName_ProductWatchTime = JsonEncodedText.Encode("ProductWatchTime");
        private static readonly JsonEncodedText PropName_ProductWatchTimeInTime = JsonEncodedText.Encode("ProductWatchTimeInTime");
        private static readonly JsonEncodedText PropName_IsContentUrl = JsonEncodedText.Encode("IsContentUrl");
        private static readonly JsonEncodedText PropName_IsExamCompleted = JsonEncodedText.Encode("IsExamCompleted");
        private static readonly JsonEncodedText PropName_SerialKeyAnalyticsRequired = JsonEncodedText.Encode("SerialKeyAnalyticsRequired");
        private static readonly JsonEncodedText PropName_ContentUrl = JsonEncodedText.Encode("ContentUrl");
        private static readonly JsonEncodedText PropName_IsContentUrlAvailable = JsonEncodedText.Encode("IsContentUrlAvailable");
        private static readonly JsonEncodedText PropName_IsExamContent = JsonEncodedText.Encode("IsExamContent");
        private static readonly JsonEncodedText PropName_SizeApplicable = JsonEncodedText.Encode("SizeApplicable");
        private static readonly JsonEncodedText PropName_LengthApplicable = JsonEncodedText.Encode("LengthApplicable");
        private static readonly JsonEncodedText PropName_IsDownloadUrl = JsonEncodedText.Encode("IsDownloadUrl");
        private static readonly JsonEncodedText PropName_IsFileAvailable = JsonEncodedText.Encode("IsFileAvailable");
        private static readonly JsonEncodedText PropName_IsDownloadComplete = JsonEncodedText.Encode("IsDownloadComplete");
        private static readonly JsonEncodedText PropName_IsStreamUrl = JsonEncodedText.Encode("IsStreamUrl");
        private static readonly JsonEncodedText PropName_Isdeleted = JsonEncodedText.Encode("Isdeleted");
        private static readonly JsonEncodedText PropName_IsPlayUrl = JsonEncodedText.Encode("IsPlayUrl");
        private static readonly JsonEncodedText PropName_FallbackUrl1 = JsonEncodedText.Encode("FallbackUrl1");
        private static readonly JsonEncodedText PropName_FallbackUrl2 = JsonEncodedText.Encode("FallbackUrl2");
        private static readonly JsonEncodedText PropName_FallbackUrl3 = JsonEncodedText.Encode("FallbackUrl3");
        private static readonly JsonEncodedText PropName_StreamingUrl2 = JsonEncodedText.Encode("StreamingUrl2");
        private static readonly JsonEncodedText PropName_Released = JsonEncodedText.Encode("Released");
        private static readonly JsonEncodedText PropName_ReleasedDate = JsonEncodedText.Encode("ReleasedDate");
        private static readonly JsonEncodedText PropName_Revision = JsonEncodedText.Encode("Revision");
        private static readonly JsonEncodedText PropName_ParentId = JsonEncodedText.Encode("ParentId");
        private static readonly JsonEncodedText PropName_ContentModule = JsonEncodedText.Encode("ContentModule");
        private static readonly JsonEncodedText PropName_IsFileDownloadStarted = JsonEncodedText.Encode("IsFileDownloadStarted");
        private static readonly JsonEncodedText PropName_DownloadPercentage = JsonEncodedText.Encode("DownloadPercentage");
        private static readonly JsonEncodedText PropName_DownloadBarPercentage = JsonEncodedText.Encode("DownloadBarPercentage");
        private static readonly JsonEncodedText PropName_ProductEOpens = JsonEncodedText.Encode("ProductEOpens");
        private static readonly JsonEncodedText PropName_ProductEWatchTime = JsonEncodedText.Encode("ProductEWatchTime");
        private static readonly JsonEncodedText PropName_ConsumeWatchTimeInTime = JsonEncodedText.Encode("ConsumeWatchTimeInTime");
        private static readonly JsonEncodedText PropName_ProductAllowedDevices = JsonEncodedText.Encode("ProductAllowedDevices");
        private static readonly JsonEncodedText PropName_ExamContent = JsonEncodedText.Encode("ExamContent");
        private static readonly JsonEncodedText PropName_ExamNegativeMarks = JsonEncodedText.Encode("ExamNegativeMarks");
        private static readonly JsonEncodedText PropName_ExamResultType = JsonEncodedText.Encode("ExamResultType");
        private static readonly JsonEncodedText PropName_ExamCode = JsonEncodedText.Encode("ExamCode");
        private static readonly JsonEncodedText PropName_ExamName = JsonEncodedText.Encode("ExamName");
        private static readonly JsonEncodedText PropName_ExamEExamType = JsonEncodedText.Encode("ExamEExamType");
        private static readonly JsonEncodedText PropName_ExamInstruction = JsonEncodedText.Encode("ExamInstruction");
        private static readonly JsonEncodedText PropName_ExamS3Version = JsonEncodedText.Encode("ExamS3Version");
        private static readonly JsonEncodedText PropName_ExamS3FilePath = JsonEncodedText.Encode("ExamS3FilePath");
        private static readonly JsonEncodedText PropName_ExamMaxMarks = JsonEncodedText.Encode("ExamMaxMarks");
        private static readonly JsonEncodedText PropName_ExamDurationInSeconds = JsonEncodedText.Encode("ExamDurationInSeconds");
        private static readonly JsonEncodedText PropName_ExamQuestionPaperFile = JsonEncodedText.Encode("ExamQuestionPaperFile");
        private static readonly JsonEncodedText PropName_ExamModelAnswerFile = JsonEncodedText.Encode("ExamModelAnswerFile");
        private static readonly JsonEncodedText PropName_ExamIsActive = JsonEncodedText.Encode("ExamIsActive");
        private static readonly JsonEncodedText PropName_EncIV = JsonEncodedText.Encode("EncIV");
        private static readonly JsonEncodedText PropName_FileKeyUrl = JsonEncodedText.Encode("FileKeyUrl");
        private static readonly JsonEncodedText PropName_IsContentPlayed = JsonEncodedText.Encode("IsContentPlayed");
        private static readonly JsonEncodedText PropName_IsExamPlayed = JsonEncodedText.Encode("IsExamPlayed");
        private static readonly JsonEncodedText PropName_ContentPlayedDate = JsonEncodedText.Encode("ContentPlayedDate");
        private static readonly JsonEncodedText PropName_ProductEValidity = JsonEncodedText.Encode("ProductEValidity");
        private static readonly JsonEncodedText PropName_TotalWatchTimeInSeconds = JsonEncodedText.Encode("TotalWatchTimeInSeconds");
        private static readonly JsonEncodedText PropName_TimeConversion = JsonEncodedText.Encode("TimeConversion");
        private static readonly JsonEncodedText PropName_FileSizeinString = JsonEncodedText.Encode("FileSizeinString");
        private static readonly JsonEncodedText PropName_HasRios = JsonEncodedText.Encode("HasRios");
        private static readonly JsonEncodedText PropName_Rios = JsonEncodedText.Encode("Rios");
        private static readonly JsonEncodedText PropName_ContentType = JsonEncodedText.Encode("ContentType");
        private static readonly JsonEncodedText PropName_ProgressVisibility = JsonEncodedText.Encode("ProgressVisibility");
        private static readonly JsonEncodedText PropName_DownloadStatus = JsonEncodedText.Encode("DownloadStatus");
        private static readonly JsonEncodedText PropName_DownloadPercent = JsonEncodedText.Encode("DownloadPercent");
        private static readonly JsonEncodedText PropName_DownloadProgress = JsonEncodedText.Encode("DownloadProgress");
        private static readonly JsonEncodedText PropName_Description = JsonEncodedText.Encode("Description");
        private static readonly JsonEncodedText PropName_VideoLengthVisiblity = JsonEncodedText.Encode("VideoLengthVisiblity");
        private static readonly JsonEncodedText PropName_ContentIcon = JsonEncodedText.Encode("ContentIcon");
        private static readonly JsonEncodedText PropName_PauseButtonVisibility = JsonEncodedText.Encode("PauseButtonVisibility");
        private static readonly JsonEncodedText PropName_DeleteButtonVisibility = JsonEncodedText.Encode("DeleteButtonVisibility");
        private static readonly JsonEncodedText PropName_StopButtonVisibility = JsonEncodedText.Encode("StopButtonVisibility");
        private static readonly JsonEncodedText PropName_ReortButtonVisibility = JsonEncodedText.Encode("ReortButtonVisibility");
        private static readonly JsonEncodedText PropName_IsDownloadUrlAvailable = JsonEncodedText.Encode("IsDownloadUrlAvailable");
        private static readonly JsonEncodedText PropName_DownloadUrl = JsonEncodedText.Encode("DownloadUrl");
        private static readonly JsonEncodedText PropName_CoursePercentage = JsonEncodedText.Encode("CoursePercentage");
        private static readonly JsonEncodedText PropName_IsPaused = JsonEncodedText.Encode("IsPaused");
        private static readonly JsonEncodedText PropName_State = JsonEncodedText.Encode("State");
        private static readonly JsonEncodedText PropName_Percentage = JsonEncodedText.Encode("Percentage");
        private static readonly JsonEncodedText PropName_CourseVisibility = JsonEncodedText.Encode("CourseVisibility");
        private static readonly JsonEncodedText PropName_DownloadButtonVisibility = JsonEncodedText.Encode("DownloadButtonVisibility");
        private static readonly JsonEncodedText PropName_LocalUserId = JsonEncodedText.Encode("LocalUserId");
        private static readonly JsonEncodedText PropName_LocalContentId = JsonEncodedText.Encode("LocalContentId");
        private static readonly JsonEncodedText PropName_HasDownloadOption = JsonEncodedText.Encode("HasDownloadOption");
        private static readonly JsonEncodedText PropName_ExamAttemptedDate = JsonEncodedText.Encode("ExamAttemptedDate");
        private static readonly JsonEncodedText PropName_SeekTo = JsonEncodedText.Encode("SeekTo");
        private static readonly JsonEncodedText PropName_ExamAttempts = JsonEncodedText.Encode("ExamAttempts");
        private static readonly JsonEncodedText PropName_ExamAttemptId = JsonEncodedText.Encode("ExamAttemptId");
        private static readonly JsonEncodedText PropName_ExamAttemptSectionId = JsonEncodedText.Encode("ExamAttemptSectionId");
        private static readonly JsonEncodedText PropName_ExamQuestionId = JsonEncodedText.Encode("ExamQuestionId");
        private static readonly JsonEncodedText PropName_EStatus = JsonEncodedText.Encode("EStatus");
        private static readonly JsonEncodedText PropName_SelectedOptions = JsonEncodedText.Encode("SelectedOptions");
        private static readonly JsonEncodedText PropName_Comment = JsonEncodedText.Encode("Comment");
        private static readonly JsonEncodedText PropName_TimeTakenInSeconds = JsonEncodedText.Encode("TimeTakenInSeconds");
        private static readonly JsonEncodedText PropName_ExamAttemptUserId = JsonEncodedText.Encode("ExamAttemptUserId");
        private static readonly JsonEncodedText PropName_ExamAttemptExamId = JsonEncodedText.Encode("ExamAttemptExamId");
        private static readonly JsonEncodedText PropName_ExamAttemptEStatus = JsonEncodedText.Encode("ExamAttemptEStatus");
        private static readonly JsonEncodedText PropName_ExamAttemptStartedAt = JsonEncodedText.Encode("ExamAttemptStartedAt");
        private static readonly JsonEncodedText PropName_ExamAttemptEndedAt = JsonEncodedText.Encode("ExamAttemptEndedAt");
        private static readonly JsonEncodedText PropName_ExamAttemptDurationInSeconds = JsonEncodedText.Encode("ExamAttemptDurationInSeconds");
        private static readonly JsonEncodedText PropName_ExamAttemptMarksObtained = JsonEncodedText.Encode("ExamAttemptMarksObtained");
        private static readonly JsonEncodedText PropName_ExamAttemptProductId = JsonEncodedText.Encode("ExamAttemptProductId");
        private static readonly JsonEncodedText PropName_ExamAttemptTeacherId = JsonEncodedText.Encode("ExamAttemptTeacherId");
        private static readonly JsonEncodedText PropName_ExamAttemptComment = JsonEncodedText.Encode("ExamAttemptComment");
        private static readonly JsonEncodedText PropName_ExamAttemptDurationRemainedInSeconds = JsonEncodedText.Encode("ExamAttemptDurationRemainedInSeconds");
        private static readonly JsonEncodedText PropName_ExamAttemptStudentSheet = JsonEncodedText.Encode("ExamAttemptStudentSheet");
        private static readonly JsonEncodedText PropName_ExamAttemptTeacherSheet = JsonEncodedText.Encode("ExamAttemptTeacherSheet");
        private static readonly JsonEncodedText PropName_ExamAttemptComments = JsonEncodedText.Encode("ExamAttemptComments");
        private static readonly JsonEncodedText PropName_ExamAttemptAttemptIndex = JsonEncodedText.Encode("ExamAttemptAttemptIndex");
        private static readonly JsonEncodedText PropName_ExamAttemptInsertDate = JsonEncodedText.Encode("ExamAttemptInsertDate");
        private static readonly JsonEncodedText PropName_ExamAttemptInsertUserId = JsonEncodedText.Encode("ExamAttemptInsertUserId");
        private static readonly JsonEncodedText PropName_ExamAttemptUpdateDate = JsonEncodedText.Encode("ExamAttemptUpdateDate");
        private static readonly JsonEncodedText PropName_ExamAttemptUpdateUserId = JsonEncodedText.Encode("ExamAttemptUpdateUserId");
        private static readonly JsonEncodedText PropName_ExamAttemptIsActive = JsonEncodedText.Encode("ExamAttemptIsActive");
        private static readonly JsonEncodedText PropName_ExamAttemptTenantId = JsonEncodedText.Encode("ExamAttemptTenantId");
        private static readonly JsonEncodedText PropName_ExamQuestionExamId = JsonEncodedText.Encode("ExamQuestionExamId");
        private static readonly JsonEncodedText PropName_ExamQuestionExamSectionId = JsonEncodedText.Encode("ExamQuestionExamSectionId");
        private static readonly JsonEncodedText PropName_ExamQuestionQuestionId = JsonEncodedText.Encode("ExamQuestionQuestionId");
        private static readonly JsonEncodedText PropName_ExamQuestionSortOrder = JsonEncodedText.Encode("ExamQuestionSortOrder");
        private static readonly JsonEncodedText PropName_ExamQuestionMarks = JsonEncodedText.Encode("ExamQuestionMarks");
        private static readonly JsonEncodedText PropName_ExamQuestionCourseId = JsonEncodedText.Encode("ExamQuestionCourseId");
        private static readonly JsonEncodedText PropName_ExamQuestionQuestionNumber = JsonEncodedText.Encode("ExamQuestionQuestionNumber");
        private static readonly JsonEncodedText PropName_ExamQuestionInsertDate = JsonEncodedText.Encode("ExamQuestionInsertDate");
        private static readonly JsonEncodedText PropName_ExamQuestionInsertUserId = JsonEncodedText.Encode("ExamQuestionInsertUserId");
        private static readonly JsonEncodedText PropName_ExamQuestionUpdateDate = JsonEncodedText.Encode("ExamQuestionUpdateDate");
        private static readonly JsonEncodedText PropName_ExamQuestionUpdateUserId = JsonEncodedText.Encode("ExamQuestionUpdateUserId");
        private static readonly JsonEncodedText PropName_ExamQuestionIsActive = JsonEncodedText.Encode("ExamQuestionIsActive");
        private static readonly JsonEncodedText PropName_ExamQuestionTenantId = JsonEncodedText.Encode("ExamQuestionTenantId");
        private static readonly JsonEncodedText PropName_ExamAttemptQuestions = JsonEncodedText.Encode("ExamAttemptQuestions");
        private static readonly JsonEncodedText PropName_ExamAttemptSection = JsonEncodedText.Encode("ExamAttemptSection");
        private static readonly JsonEncodedText PropName_ActivationDetailId = JsonEncodedText.Encode("ActivationDetailId");
        private static readonly JsonEncodedText PropName_TeacherId = JsonEncodedText.Encode("TeacherId");
        private static readonly JsonEncodedText PropName_DurationRemainedInSeconds = JsonEncodedText.Encode("DurationRemainedInSeconds");
        private static readonly JsonEncodedText PropName_StudentSheet = JsonEncodedText.Encode("StudentSheet");
        private static readonly JsonEncodedText PropName_TeacherSheet = JsonEncodedText.Encode("TeacherSheet");
        private static readonly JsonEncodedText PropName_Comments = JsonEncodedText.Encode("Comments");
        private static readonly JsonEncodedText PropName_AttemptIndex = JsonEncodedText.Encode("AttemptIndex");
        private static readonly JsonEncodedText PropName_ExamSectionId = JsonEncodedText.Encode("ExamSectionId");
        private static readonly JsonEncodedText PropName_ExamSectionExamId = JsonEncodedText.Encode("ExamSectionExamId");
        private static readonly JsonEncodedText PropName_ExamSectionName = JsonEncodedText.Encode("ExamSectionName");
        private static readonly JsonEncodedText PropName_ExamSectionInstruction = JsonEncodedText.Encode("ExamSectionInstruction");
        private static readonly JsonEncodedText PropName_ExamSectionTotalNumberOfQuestions = JsonEncodedText.Encode("ExamSectionTotalNumberOfQuestions");
        private static readonly JsonEncodedText PropName_ExamSectionMandatoryQuestions = JsonEncodedText.Encode("ExamSectionMandatoryQuestions");
        private static readonly JsonEncodedText PropName_ExamSectionMaxMarks = JsonEncodedText.Encode("ExamSectionMaxMarks");
        private static readonly JsonEncodedText PropName_ExamSectionDuration = JsonEncodedText.Encode("ExamSectionDuration");
        private static readonly JsonEncodedText PropName_ExamSectionIsTimed = JsonEncodedText.Encode("ExamSectionIsTimed");
        private static readonly JsonEncodedText PropName_ExamSectionSortOrder = JsonEncodedText.Encode("ExamSectionSortOrder");
        private static readonly JsonEncodedText PropName_ExamSectionParentId = JsonEncodedText.Encode("ExamSectionParentId");
        private static readonly JsonEncodedText PropName_ExamSectionNote = JsonEncodedText.Encode("ExamSectionNote");
        private static readonly JsonEncodedText PropName_ExamSectionESectionPrefix = JsonEncodedText.Encode("ExamSectionESectionPrefix");
        private static readonly JsonEncodedText PropName_ExamSectionEQuestionPrefix = JsonEncodedText.Encode("ExamSectionEQuestionPrefix");
        private static readonly JsonEncodedText PropName_ExamSectionInsertDate = JsonEncodedText.Encode("ExamSectionInsertDate");
        private static readonly JsonEncodedText PropName_ExamSectionInsertUserId = JsonEncodedText.Encode("ExamSectionInsertUserId");
        private static readonly JsonEncodedText PropName_ExamSectionUpdateDate = JsonEncodedText.Encode("ExamSectionUpdateDate");
        private static readonly JsonEncodedText PropName_ExamSectionUpdateUserId = JsonEncodedText.Encode("ExamSectionUpdateUserId");
        private static readonly JsonEncodedText PropName_ExamSectionIsActive = JsonEncodedText.Encode("ExamSectionIsActive");
        private static readonly JsonEncodedText PropName_ExamSectionTenantId = JsonEncodedText.Encode("ExamSectionTenantId");
        private static readonly JsonEncodedText PropName_ExamSearchTags = JsonEncodedText.Encode("ExamSearchTags");
        private static readonly JsonEncodedText PropName_ExamENavigation = JsonEncodedText.Encode("ExamENavigation");
        private static readonly JsonEncodedText PropName_ExamPublicKey = JsonEncodedText.Encode("ExamPublicKey");
        private static readonly JsonEncodedText PropName_ExamDisableEdit = JsonEncodedText.Encode("ExamDisableEdit");
        private static readonly JsonEncodedText PropName_ExamInsertDate = JsonEncodedText.Encode("ExamInsertDate");
        private static readonly JsonEncodedText PropName_ExamInsertUserId = JsonEncodedText.Encode("ExamInsertUserId");
        private static readonly JsonEncodedText PropName_ExamUpdateDate = JsonEncodedText.Encode("ExamUpdateDate");
        private static readonly JsonEncodedText PropName_ExamUpdateUserId = JsonEncodedText.Encode("ExamUpdateUserId");
        private static readonly JsonEncodedText PropName_ExamTenantId = JsonEncodedText.Encode("ExamTenantId");
        private static readonly JsonEncodedText PropName_NextExamSectionId = JsonEncodedText.Encode("NextExamSectionId");
        private static readonly JsonEncodedText PropName_StudentDisplayName = JsonEncodedText.Encode("StudentDisplayName");
        private static readonly JsonEncodedText PropName_Instruction = JsonEncodedText.Encode("Instruction");
        private static readonly JsonEncodedText PropName_SectionInstruction = JsonEncodedText.Encode("SectionInstruction");
        private static readonly JsonEncodedText PropName_TenantName = JsonEncodedText.Encode("TenantName");
        private static readonly JsonEncodedText PropName_CourseName = JsonEncodedText.Encode("CourseName");
        private static readonly JsonEncodedText PropName_TotalMarks = JsonEncodedText.Encode("TotalMarks");
        private static readonly JsonEncodedText PropName_TotalTime = JsonEncodedText.Encode("TotalTime");
        private static readonly JsonEncodedText PropName_DurationRemain = JsonEncodedText.Encode("DurationRemain");
        private static readonly JsonEncodedText PropName_TimeRemainInMins = JsonEncodedText.Encode("TimeRemainInMins");
        private static readonly JsonEncodedText PropName_TimeTaken = JsonEncodedText.Encode("TimeTaken");
        private static readonly JsonEncodedText PropName_IsSectionTimeFinished = JsonEncodedText.Encode("IsSectionTimeFinished");
        private static readonly JsonEncodedText PropName_AuthorHandle = JsonEncodedText.Encode("AuthorHandle");
        private static readonly JsonEncodedText PropName_ProductCode = JsonEncodedText.Encode("ProductCode");
        private static readonly JsonEncodedText PropName_ProductTitle = JsonEncodedText.Encode("ProductTitle");
        private static readonly JsonEncodedText PropName_ProductShortDescription = JsonEncodedText.Encode("ProductShortDescription");
        private static readonly JsonEncodedText PropName_ProductSortOrder = JsonEncodedText.Encode("ProductSortOrder");
        private static readonly JsonEncodedText PropName_ProductImageUrl = JsonEncodedText.Encode("ProductImageUrl");
        private static readonly JsonEncodedText PropName_ProductHasTranscript = JsonEncodedText.Encode("ProductHasTranscript");
        private static readonly JsonEncodedText PropName_ProductUserId = JsonEncodedText.Encode("ProductUserId");
        private static readonly JsonEncodedText PropName_ProductValidityInDays = JsonEncodedText.Encode("ProductValidityInDays");
        private static readonly JsonEncodedText PropName_ProductUpdateFrequencyInDays = JsonEncodedText.Encode("ProductUpdateFrequencyInDays");
        private static readonly JsonEncodedText PropName_ProductAllowSecondScreen = JsonEncodedText.Encode("ProductAllowSecondScreen");
        private static readonly JsonEncodedText PropName_ProductContactName = JsonEncodedText.Encode("ProductContactName");
        private static readonly JsonEncodedText PropName_ProductContactDescription = JsonEncodedText.Encode("ProductContactDescription");
        private static readonly JsonEncodedText PropName_ProductContactEmail = JsonEncodedText.Encode("ProductContactEmail");
        private static readonly JsonEncodedText PropName_ProductContactMobile = JsonEncodedText.Encode("ProductContactMobile");
        private static readonly JsonEncodedText PropName_ProductCreditRequired = JsonEncodedText.Encode("ProductCreditRequired");
        private static readonly JsonEncodedText PropName_ProductSize = JsonEncodedText.Encode("ProductSize");
        private static readonly JsonEncodedText PropName_ProductTotalDuration = JsonEncodedText.Encode("ProductTotalDuration");
        private static readonly JsonEncodedText PropName_ProductInsertDate = JsonEncodedText.Encode("ProductInsertDate");
        private static readonly JsonEncodedText PropName_ProductInsertUserId = JsonEncodedText.Encode("ProductInsertUserId");
        private static readonly JsonEncodedText PropName_ProductUpdateDate = JsonEncodedText.Encode("ProductUpdateDate");
        private static readonly JsonEncodedText PropName_ProductUpdateUserId = JsonEncodedText.Encode("ProductUpdateUserId");
        private static readonly JsonEncodedText PropName_ProductIsActive = JsonEncodedText.Encode("ProductIsActive");
        private static readonly JsonEncodedText PropName_ProductTenantId = JsonEncodedText.Encode("ProductTenantId");
        private static readonly JsonEncodedText PropName_ParentName = JsonEncodedText.Encode("ParentName");
        private static readonly JsonEncodedText PropName_ParentTitle = JsonEncodedText.Encode("ParentTitle");
        private static readonly JsonEncodedText PropName_ParentAuthorHandle = JsonEncodedText.Encode("ParentAuthorHandle");
        private static readonly JsonEncodedText PropName_ParentDurationInSeconds = JsonEncodedText.Encode("ParentDurationInSeconds");
        private static readonly JsonEncodedText PropName_ParentProductId = JsonEncodedText.Encode("ParentProductId");
        private static readonly JsonEncodedText PropName_ParentInsertDate = JsonEncodedText.Encode("ParentInsertDate");
        private static readonly JsonEncodedText PropName_ParentInsertUserId = JsonEncodedText.Encode("ParentInsertUserId");
        private static readonly JsonEncodedText PropName_ParentIsActive = JsonEncodedText.Encode("ParentIsActive");
        private static readonly JsonEncodedText PropName_ParentTenantId = JsonEncodedText.Encode("ParentTenantId");
        private static readonly JsonEncodedText PropName_Avtar = JsonEncodedText.Encode("Avtar");
        private static readonly JsonEncodedText PropName_IsOpened = JsonEncodedText.Encode("IsOpened");
        private static readonly JsonEncodedText PropName_ActivationLogId = JsonEncodedText.Encode("ActivationLogId");
        private static readonly JsonEncodedText PropName_HasTranscript = JsonEncodedText.Encode("HasTranscript");
        private static readonly JsonEncodedText PropName_ValidityInDays = JsonEncodedText.Encode("ValidityInDays");
        private static readonly JsonEncodedText PropName_EOpens = JsonEncodedText.Encode("EOpens");
        private static readonly JsonEncodedText PropName_EWatchTime = JsonEncodedText.Encode("EWatchTime");
        private static readonly JsonEncodedText PropName_EValidity = JsonEncodedText.Encode("EValidity");
        private static readonly JsonEncodedText PropName_UpdateFrequencyInDays = JsonEncodedText.Encode("UpdateFrequencyInDays");
        private static readonly JsonEncodedText PropName_AllowSecondScreen = JsonEncodedText.Encode("AllowSecondScreen");
        private static readonly JsonEncodedText PropName_AutoApprove = JsonEncodedText.Encode("AutoApprove");
        private static readonly JsonEncodedText PropName_ContactName = JsonEncodedText.Encode("ContactName");
        private static readonly JsonEncodedText PropName_ContactDescription = JsonEncodedText.Encode("ContactDescription");
        private static readonly JsonEncodedText PropName_ContactEmail = JsonEncodedText.Encode("ContactEmail");
        private static readonly JsonEncodedText PropName_ContactMobile = JsonEncodedText.Encode("ContactMobile");
        private static readonly JsonEncodedText PropName_ProductSupportInfo = JsonEncodedText.Encode("ProductSupportInfo");
        private static readonly JsonEncodedText PropName_TotalAllowedDuration = JsonEncodedText.Encode("TotalAllowedDuration");
        private static readonly JsonEncodedText PropName_SerialKeyAllowedDevices = JsonEncodedText.Encode("SerialKeyAllowedDevices");
        private static readonly JsonEncodedText PropName_CreditRequired = JsonEncodedText.Encode("CreditRequired");
        private static readonly JsonEncodedText PropName_TotalDuration = JsonEncodedText.Encode("TotalDuration");
        private static readonly JsonEncodedText PropName_UrlSlug = JsonEncodedText.Encode("UrlSlug");
        private static readonly JsonEncodedText PropName_SerialKeyConfStyle = JsonEncodedText.Encode("SerialKeyConfStyle");
        private static readonly JsonEncodedText PropName_SerialKeySerial = JsonEncodedText.Encode("SerialKeySerial");
        private static readonly JsonEncodedText PropName_ProductS3FilePath = JsonEncodedText.Encode("ProductS3FilePath");
        private static readonly JsonEncodedText PropName_ProductS3Version = JsonEncodedText.Encode("ProductS3Version");
        private static readonly JsonEncodedText PropName_SerialKeyTotalAllowedDuration = JsonEncodedText.Encode("SerialKeyTotalAllowedDuration");
        private static readonly JsonEncodedText PropName_Channel = JsonEncodedText.Encode("Channel");
        private static readonly JsonEncodedText PropName_SerialKeyOpens = JsonEncodedText.Encode("SerialKeyOpens");
        private static readonly JsonEncodedText PropName_SerialKeyWatchTime = JsonEncodedText.Encode("SerialKeyWatchTime");
        private static readonly JsonEncodedText PropName_ProductIsLiveClassIncluded = JsonEncodedText.Encode("ProductIsLiveClassIncluded");
        private static readonly JsonEncodedText PropName_SerialKeySysInfo = JsonEncodedText.Encode("SerialKeySysInfo");
        private static readonly JsonEncodedText PropName_SerialKeyEStatus = JsonEncodedText.Encode("SerialKeyEStatus");
        private static readonly JsonEncodedText PropName_SerialKeyUpdateFrequencyInDays = JsonEncodedText.Encode("SerialKeyUpdateFrequencyInDays");
        private static readonly JsonEncodedText PropName_SerialKeyWaterMarkText = JsonEncodedText.Encode("SerialKeyWaterMarkText");
        private static readonly JsonEncodedText PropName_UserMobilePhoneNumber = JsonEncodedText.Encode("UserMobilePhoneNumber");
        private static readonly JsonEncodedText PropName_SerialKeyEDeviceLockingType = JsonEncodedText.Encode("SerialKeyEDeviceLockingType");
        private static readonly JsonEncodedText PropName_SerialKeySwitichingDevice = JsonEncodedText.Encode("SerialKeySwitichingDevice");
        private static readonly JsonEncodedText PropName_SerialKeySwitchCount = JsonEncodedText.Encode("SerialKeySwitchCount");
        private static readonly JsonEncodedText PropName_SerialKeyIsLiveClassIncluded = JsonEncodedText.Encode("SerialKeyIsLiveClassIncluded");
        private static readonly JsonEncodedText PropName_ProductAmsServerUrl = JsonEncodedText.Encode("ProductAmsServerUrl");
        private static readonly JsonEncodedText PropName_SerialKeyEWatchTimeType = JsonEncodedText.Encode("SerialKeyEWatchTimeType");
        private static readonly JsonEncodedText PropName_SerialKeyAccessStatus = JsonEncodedText.Encode("SerialKeyAccessStatus");
        private static readonly JsonEncodedText PropName_ProductConfStyle = JsonEncodedText.Encode("ProductConfStyle");
        private static readonly JsonEncodedText PropName_ConfStyle = JsonEncodedText.Encode("ConfStyle");
        private static readonly JsonEncodedText PropName_SecretKeyJWTFilterRestApi = JsonEncodedText.Encode("SecretKeyJWTFilterRestApi");
        private static readonly JsonEncodedText PropName_VodSecretKeyJWTFilterRestApi = JsonEncodedText.Encode("VodSecretKeyJWTFilterRestApi");
        private static readonly JsonEncodedText PropName_SecureRestUrl = JsonEncodedText.Encode("SecureRestUrl");
        private static readonly JsonEncodedText PropName_VodSecureServerUrl = JsonEncodedText.Encode("VodSecureServerUrl");
        private static readonly JsonEncodedText PropName_VodSecureRestUrl = JsonEncodedText.Encode("VodSecureRestUrl");
        private static readonly JsonEncodedText PropName_VodAppName = JsonEncodedText.Encode("VodAppName");
        private static readonly JsonEncodedText PropName_SecureServerAddress = JsonEncodedText.Encode("SecureServerAddress");
        private static readonly JsonEncodedText PropName_ChatStyle = JsonEncodedText.Encode("ChatStyle");
        private static readonly JsonEncodedText PropName_ProductModuleS3FilePath = JsonEncodedText.Encode("ProductModuleS3FilePath");
        private static readonly JsonEncodedText PropName_AppName = JsonEncodedText.Encode("AppName");
        private static readonly JsonEncodedText PropName_ConfSettingsServerType = JsonEncodedText.Encode("ConfSettingsServerType");
        private static readonly JsonEncodedText PropName_ConfSettingsTenantId = JsonEncodedText.Encode("ConfSettingsTenantId");
        private static readonly JsonEncodedText PropName_ConfSettingsServerAddress = JsonEncodedText.Encode("ConfSettingsServerAddress");
        private static readonly JsonEncodedText PropName_ConfSettingsRestUrl = JsonEncodedText.Encode("ConfSettingsRestUrl");
        private static readonly JsonEncodedText PropName_ConfSettingsPublishTokenType = JsonEncodedText.Encode("ConfSettingsPublishTokenType");
        private static readonly JsonEncodedText PropName_ConfSettingsPlayTokenType = JsonEncodedText.Encode("ConfSettingsPlayTokenType");
        private static readonly JsonEncodedText PropName_ConfSettingsApiSecretKey = JsonEncodedText.Encode("ConfSettingsApiSecretKey");
        private static readonly JsonEncodedText PropName_ConfSettingsHashSecretKey = JsonEncodedText.Encode("ConfSettingsHashSecretKey");
        private static readonly JsonEncodedText PropName_ConfSettingsRtmpUrl = JsonEncodedText.Encode("ConfSettingsRtmpUrl");
        private static readonly JsonEncodedText PropName_ChatSettingsServerType = JsonEncodedText.Encode("ChatSettingsServerType");
        private static readonly JsonEncodedText PropName_ChatSettingsTenantId = JsonEncodedText.Encode("ChatSettingsTenantId");
        private static readonly JsonEncodedText PropName_ChatSettingsServerAddress = JsonEncodedText.Encode("ChatSettingsServerAddress");
        private static readonly JsonEncodedText PropName_ChatSettingsRestUrl = JsonEncodedText.Encode("ChatSettingsRestUrl");
        private static readonly JsonEncodedText PropName_ChatSettingsPublishTokenType = JsonEncodedText.Encode("ChatSettingsPublishTokenType");
        private static readonly JsonEncodedText PropName_ChatSettingsPlayTokenType = JsonEncodedText.Encode("ChatSettingsPlayTokenType");
        private static readonly JsonEncodedText PropName_ChatSettingsApiSecretKey = JsonEncodedText.Encode("ChatSettingsApiSecretKey");
        private static readonly JsonEncodedText PropName_ChatSettingsHashSecretKey = JsonEncodedText.Encode("ChatSettingsHashSecretKey");
        private static readonly JsonEncodedText PropName_ChatSettingsRtmpUrl = JsonEncodedText.Encode("ChatSettingsRtmpUrl");
        private static readonly JsonEncodedText PropName_ConfSettingsEncServerAddress = JsonEncodedText.Encode("ConfSettingsEncServerAddress");
        private static readonly JsonEncodedText PropName_ConfSettingsEncRestUrl = JsonEncodedText.Encode("ConfSettingsEncRestUrl");
        private static readonly JsonEncodedText PropName_ConfSettingsEncApiSecretKey = JsonEncodedText.Encode("ConfSettingsEncApiSecretKey");
        private static readonly JsonEncodedText PropName_ConfSettingsEncHashSecretKey = JsonEncodedText.Encode("ConfSettingsEncHashSecretKey");
        private static readonly JsonEncodedText PropName_AlternateLiveServerEncServerAddress = JsonEncodedText.Encode("AlternateLiveServerEncServerAddress");
        private static readonly JsonEncodedText PropName_AlternateLiveServerEncRestUrl = JsonEncodedText.Encode("AlternateLiveServerEncRestUrl");
        private static readonly JsonEncodedText PropName_AlternateLiveServerEncApiSecretKey = JsonEncodedText.Encode("AlternateLiveServerEncApiSecretKey");
        private static readonly JsonEncodedText PropName_AlternateLiveServerEncHashSecretKey = JsonEncodedText.Encode("AlternateLiveServerEncHashSecretKey");
        private static readonly JsonEncodedText PropName_ChatSettingsEncServerAddress = JsonEncodedText.Encode("ChatSettingsEncServerAddress");
        private static readonly JsonEncodedText PropName_ChatSettingsEncRestUrl = JsonEncodedText.Encode("ChatSettingsEncRestUrl");
        private static readonly JsonEncodedText PropName_ChatSettingsEncApiSecretKey = JsonEncodedText.Encode("ChatSettingsEncApiSecretKey");
        private static readonly JsonEncodedText PropName_ChatSettingsEncHashSecretKey = JsonEncodedText.Encode("ChatSettingsEncHashSecretKey");
        private static readonly JsonEncodedText PropName_VodSettingsEncServerAddress = JsonEncodedText.Encode("VodSettingsEncServerAddress");
        private static readonly JsonEncodedText PropName_VodSettingsEncRestUrl = JsonEncodedText.Encode("VodSettingsEncRestUrl");
        private static readonly JsonEncodedText PropName_VodSettingsEncApiSecretKey = JsonEncodedText.Encode("VodSettingsEncApiSecretKey");
        private static readonly JsonEncodedText PropName_VodSettingsEncHashSecretKey = JsonEncodedText.Encode("VodSettingsEncHashSecretKey");
        private static readonly JsonEncodedText PropName_SignedUrlVODEncBucketName = JsonEncodedText.Encode("SignedUrlVODEncBucketName");
        private static readonly JsonEncodedText PropName_SignedUrlVODEncAccessKey = JsonEncodedText.Encode("SignedUrlVODEncAccessKey");
        private static readonly JsonEncodedText PropName_SignedUrlVODEncSecretKey = JsonEncodedText.Encode("SignedUrlVODEncSecretKey");
        private static readonly JsonEncodedText PropName_SignedUrlVODEncEndpointUrl = JsonEncodedText.Encode("SignedUrlVODEncEndpointUrl");
        private static readonly JsonEncodedText PropName_VodSettingsServerType = JsonEncodedText.Encode("VodSettingsServerType");
        private static readonly JsonEncodedText PropName_VodSettingsTenantId = JsonEncodedText.Encode("VodSettingsTenantId");
        private static readonly JsonEncodedText PropName_VodSettingsServerAddress = JsonEncodedText.Encode("VodSettingsServerAddress");
        private static readonly JsonEncodedText PropName_VodSettingsRestUrl = JsonEncodedText.Encode("VodSettingsRestUrl");
        private static readonly JsonEncodedText PropName_VodSettingsPublishTokenType = JsonEncodedText.Encode("VodSettingsPublishTokenType");
        private static readonly JsonEncodedText PropName_VodSettingsPlayTokenType = JsonEncodedText.Encode("VodSettingsPlayTokenType");
        private static readonly JsonEncodedText PropName_VodSettingsApiSecretKey = JsonEncodedText.Encode("VodSettingsApiSecretKey");
        private static readonly JsonEncodedText PropName_VodSettingsHashSecretKey = JsonEncodedText.Encode("VodSettingsHashSecretKey");
        private static readonly JsonEncodedText PropName_VodSettingsRtmpUrl = JsonEncodedText.Encode("VodSettingsRtmpUrl");
        private static readonly JsonEncodedText PropName_SerialKeyIsPublisher = JsonEncodedText.Encode("SerialKeyIsPublisher");
        private static readonly JsonEncodedText PropName_SerialKeyItems = JsonEncodedText.Encode("SerialKeyItems");
        private static readonly JsonEncodedText PropName_IsWebRtc = JsonEncodedText.Encode("IsWebRtc");
        private static readonly JsonEncodedText PropName_IsHls = JsonEncodedText.Encode("IsHls");
        private static readonly JsonEncodedText PropName_IsDash = JsonEncodedText.Encode("IsDash");
        private static readonly JsonEncodedText PropName_ModifiedDate = JsonEncodedText.Encode("ModifiedDate");
        private static readonly JsonEncodedText PropName_ModifiedDate1 = JsonEncodedText.Encode("ModifiedDate1");
        private static readonly JsonEncodedText PropName_ModifiedTenantName = JsonEncodedText.Encode("ModifiedTenantName");
        private static readonly JsonEncodedText PropName_IsExpired = JsonEncodedText.Encode("IsExpired");
        private static readonly JsonEncodedText PropName_ProductStatus1 = JsonEncodedText.Encode("ProductStatus1");
        private static readonly JsonEncodedText PropName_ConsumeTime = JsonEncodedText.Encode("ConsumeTime");
        private static readonly JsonEncodedText PropName_ProductUpdated = JsonEncodedText.Encode("ProductUpdated");
        private static readonly JsonEncodedText PropName_ContentsDict = JsonEncodedText.Encode("ContentsDict");
        private static readonly JsonEncodedText PropName_SerialKeyWithinDeviceCount = JsonEncodedText.Encode("SerialKeyWithinDeviceCount");
        private static readonly JsonEncodedText PropName_ProductMeetingType = JsonEncodedText.Encode("ProductMeetingType");
        private static readonly JsonEncodedText PropName_ProductBatchStartDate = JsonEncodedText.Encode("ProductBatchStartDate");
        private static readonly JsonEncodedText PropName_ProductBatchEndDate = JsonEncodedText.Encode("ProductBatchEndDate");
        private static readonly JsonEncodedText PropName_ProductStartTime = JsonEncodedText.Encode("ProductStartTime");
        private static readonly JsonEncodedText PropName_ProductEndTime = JsonEncodedText.Encode("ProductEndTime");
        private static readonly JsonEncodedText PropName_ProductSubscribed = JsonEncodedText.Encode("ProductSubscribed");
        private static readonly JsonEncodedText PropName_SerialKeyWaterMarkRequired = JsonEncodedText.Encode("SerialKeyWaterMarkRequired");
        private static readonly JsonEncodedText PropName_GroupId = JsonEncodedText.Encode("GroupId");
       private static readonly JsonEncodedText PropName_ProductData = JsonEncodedText.Encode("ProductData");
        private static readonly JsonEncodedText PropName_SerialKeyStudentUnblockCountConsumed = JsonEncodedText.Encode("SerialKeyStudentUnblockCountConsumed");
        private static readonly JsonEncodedText PropName_SerialKeyStudentUnblockCount = JsonEncodedText.Encode("SerialKeyStudentUnblockCount");
        private static readonly JsonEncodedText PropName_ProductStudentUnblockPermission = JsonEncodedText.Encode("ProductStudentUnblockPermission");
        private static readonly JsonEncodedText PropName_SupportInfo = JsonEncodedText.Encode("SupportInfo");
        private static readonly JsonEncodedText PropName_AllowedDevices = JsonEncodedText.Encode("AllowedDevices");
        private static readonly JsonEncodedText PropName_SysInfo = JsonEncodedText.Encode("SysInfo");
        private static readonly JsonEncodedText PropName_SerialKey = JsonEncodedText.Encode("SerialKey");
        private static readonly JsonEncodedText PropName_IsAuthorized = JsonEncodedText.Encode("IsAuthorized");
        private static readonly JsonEncodedText PropName_ServerTimeLocal = JsonEncodedText.Encode("ServerTimeLocal");
        private static readonly JsonEncodedText PropName_ServerTimeUtc = JsonEncodedText.Encode("ServerTimeUtc");
        private static readonly JsonEncodedText PropName_EpochTime = JsonEncodedText.Encode("EpochTime");
        private static readonly JsonEncodedText PropName_EpochTimeUtc = JsonEncodedText.Encode("EpochTimeUtc");
        private static readonly JsonEncodedText PropName_RequestDate = JsonEncodedText.Encode("RequestDate");
        private static readonly JsonEncodedText PropName_Error = JsonEncodedText.Encode("Error");
        private static readonly JsonEncodedText PropName_InitialText = JsonEncodedText.Encode("InitialText");
        private static readonly JsonEncodedText PropName_Key = JsonEncodedText.Encode("Key");
        private static readonly JsonEncodedText PropName_ResourceTypeName = JsonEncodedText.Encode("ResourceTypeName");
        private static readonly JsonEncodedText PropName_Details = JsonEncodedText.Encode("Details");
        private static readonly JsonEncodedText PropName_Errors = JsonEncodedText.Encode("Errors");
        private static readonly JsonEncodedText PropName_ExceptionType = JsonEncodedText.Encode("ExceptionType");
        private static readonly JsonEncodedText PropName_Payload = JsonEncodedText.Encode("Payload");
        private static readonly JsonEncodedText PropName_Values = JsonEncodedText.Encode("Values");
        private static readonly JsonEncodedText PropName_TotalCount = JsonEncodedText.Encode("TotalCount");
        private static readonly JsonEncodedText PropName_Skip = JsonEncodedText.Encode("Skip");
        private static readonly JsonEncodedText PropName_Take = JsonEncodedText.Encode("Take");
        private static readonly JsonEncodedText PropName_Entity = JsonEncodedText.Encode("Entity");
        private static readonly JsonEncodedText PropName_Code = JsonEncodedText.Encode("Code");
        private static readonly JsonEncodedText PropName_Arguments = JsonEncodedText.Encode("Arguments");
    }
}
