/*
 * Declares a System.Text.Json source-generated serializer context. Each attribute names a root
 * type the app reads or writes, and the source generator fills in the rest of this partial class
 * with compile-time metadata for that type and for the types reachable from it. Each closed
 * generic, such as RetrieveResponse<UserDto> or List<RioContentDto>, is its own registration, so a
 * wrapper over another element type gets no metadata from these entries. Values typed as object,
 * including those inside Dictionary<string, object>, are serialized by their runtime type, which
 * therefore needs its own entry here.
 */
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    // With the naming policy left unspecified, JSON property names are the C# property names
    // exactly as declared, so ContentKey stays ContentKey rather than becoming contentKey unless a
    // type renames it with JsonPropertyName. Since these options set no case-insensitive matching,
    // incoming JSON must use the same casing as the properties or those values are skipped on
    // read. Any change here renames every key this context writes and expects for all the types
    // registered below.
    [JsonSourceGenerationOptions(
            PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified
        )]
    [JsonSerializable(typeof(Dictionary<string, object>))]
    [JsonSerializable(typeof(UserDto))]
    [JsonSerializable(typeof(SignInRequestDto))]
    [JsonSerializable(typeof(SignInResponseDto))]
    [JsonSerializable(typeof(RefreshRequestDto))]
    [JsonSerializable(typeof(SignUpRequestDto))]
    [JsonSerializable(typeof(EditUserDto))]
    [JsonSerializable(typeof(RestErrorInfo))]
    // Email confirmation and password reset related DTOs
    [JsonSerializable(typeof(SendConfirmationEmailRequestDto))]
    [JsonSerializable(typeof(ConfirmEmailRequestDto))]
    [JsonSerializable(typeof(SendResetPasswordEmailRequestDto))]
    [JsonSerializable(typeof(ResetPasswordRequestDto))]

    // Product/Content/Module DTOs
    [JsonSerializable(typeof(EvtaBexDto))]
    [JsonSerializable(typeof(List<EvtaBexDto>))]
    [JsonSerializable(typeof(EvtaBexJsonDto))]
    [JsonSerializable(typeof(List<EvtaBexJsonDto>))]
    [JsonSerializable(typeof(RioModuleDto))]
    [JsonSerializable(typeof(List<RioModuleDto>))]
    [JsonSerializable(typeof(RioContentDto))]
    [JsonSerializable(typeof(List<RioContentDto>))]

    // Activation DTOs 
    [JsonSerializable(typeof(SerialKeyActivationDto))]
    [JsonSerializable(typeof(ActivateCouponCodeDto))]
    [JsonSerializable(typeof(SerialKeyActivationResponseDto))]
    [JsonSerializable(typeof(ActivationRetriveDto))]
    [JsonSerializable(typeof(ActivateCouponCodeRetriveResponceDto))]

    // Analytics DTOs 
    [JsonSerializable(typeof(Analytics21))]
    [JsonSerializable(typeof(AnalyticsDetails21))]
    [JsonSerializable(typeof(AnalyticsLog21))]
    [JsonSerializable(typeof(DailyProductConsumption))]
    [JsonSerializable(typeof(AnalyticsLogforweek21))]

    //Serialkey register and deregister DTO
    [JsonSerializable(typeof(SerialkeyRegisterDto))]
    [JsonSerializable(typeof(SerialkeyDeregisterDto))]
    [JsonSerializable(typeof(List<Analytics21>))]
    [JsonSerializable(typeof(List<AnalyticsDetails21>))]
    [JsonSerializable(typeof(List<AnalyticsLog21>))]
    [JsonSerializable(typeof(List<ExamAttemptListDto>))]

    //Exam DTO
    [JsonSerializable(typeof(GotoexamRequestDto))]
    [JsonSerializable(typeof(ExamAttemptQuestionsDto))]
    [JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]

    // Identity service related DTOs
    [JsonSerializable(typeof(SignUpRequest))]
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
    [JsonSerializable(typeof(Shared.Dtos.ServerDateTime))]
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
    //Contentconsumption
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Entiti))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Vod))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
    // Unified ListRequest/ListResponse for notification
    [JsonSerializable(typeof(Serenity.Services.ListRequest))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
    [JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]

    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ForgotPasswordDto))]
    [JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.ResetPasswordDto))]
    public partial class AppJsonContext : JsonSerializerContext { }
}
