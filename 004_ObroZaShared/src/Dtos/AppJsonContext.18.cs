using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity; 
using ObroZa.Shared.Dtos.Notifications; 
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace ObroZa.Shared.Dtos

{
    // Source-generated System.Text.Json context: only the types listed below get generated
    // metadata, so any new request or response type sent through this context must be added here,
    // or serializing it through the context fails at runtime instead of falling back to
    // reflection. Generic types need each closed form listed separately;
    // ListResponse<EvtaBexDto> does not cover ListResponse<RioNotification>, and List<T> is
    // listed apart from T. PropertyNamingPolicy is Unspecified, so JSON names match the C#
    // property names exactly, with no camel-casing; changing the policy changes the wire format
    // for client and server together. Dictionary<string, object> and object are registered so
    // loosely typed payloads can be written, but values inside them are handled only when their
    // runtime types are also registered in this context.
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
    [JsonSerializable(typeof(Dictionary<string, object>))]

    [JsonSerializable(typeof(UserDto))]
    [JsonSerializable(typeof(SignInRequestDto))]
    [JsonSerializable(typeof(SignInResponseDto))]
    [JsonSerializable(typeof(RefreshRequestDto))]
    [JsonSerializable(typeof(SignUpRequestDto))]
    [JsonSerializable(typeof(EditUserDto))]
    [JsonSerializable(typeof(RestErrorInfo))]
    [JsonSerializable(typeof(SendConfirmationEmailRequestDto))]
    [JsonSerializable(typeof(ConfirmEmailRequestDto))]
    [JsonSerializable(typeof(SendResetPasswordEmailRequestDto))]
    [JsonSerializable(typeof(ResetPasswordRequestDto))]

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
    [JsonSerializable(typeof(List<ExamAttemptListDto>))]
    [JsonSerializable(typeof(GotoexamRequestDto))]
    [JsonSerializable(typeof(ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
    [JsonSerializable(typeof(SignUpRequest))]

    #region "Serenity specific Models Basics.."

    [JsonSerializable(typeof(Serenity.Services.ServiceRequest))]
    [JsonSerializable(typeof(Serenity.Services.ServiceResponse))]
    [JsonSerializable(typeof(Serenity.Services.RetrieveResponse<UserDto>))]
    [JsonSerializable(typeof(AuthErrorInfo))]
    [JsonSerializable(typeof(TokenResponseDto))]
    [JsonSerializable(typeof(SubmitOtpRequestDto))]
    [JsonSerializable(typeof(SubmitOtpResponseDto))]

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



    [JsonSerializable(typeof(UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
    [JsonSerializable(typeof(EntityUsageResponse))]
    [JsonSerializable(typeof(Entiti))]
    [JsonSerializable(typeof(EqualityFilter))]
    [JsonSerializable(typeof(Vod))]
    [JsonSerializable(typeof(DeviceInstallationDto))]
    [JsonSerializable(typeof(Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<RioNotification>))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]
    [JsonSerializable(typeof(ForgotPasswordDto))]
    [JsonSerializable(typeof(ResetPasswordDto))]
    #endregion

    public partial class AppJsonContext : JsonSerializerContext
    {
    }
}
