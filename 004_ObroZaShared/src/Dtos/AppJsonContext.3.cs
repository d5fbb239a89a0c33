/*
 * Registers the request, response and list shapes the app sends and receives so that
 * System.Text.Json's source generator emits their serialization metadata at compile time, with no
 * reflection at run time. Callers pass this context, or one of its generated type-info properties,
 * to JsonSerializer. Each closed generic is its own entry, so List<EvtaBexDto> and
 * ListResponse<EvtaBexDto> are listed beside EvtaBexDto itself. Serializing through this context a
 * type that has no entry fails at run time rather than at compile time.
 */
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using Serenity.Services;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.DrateTo;
using System.Collections.Generic;


namespace ObroZa.Shared.Dtos;

// The Unspecified naming policy writes and reads property names exactly as declared in C#, with no
// camelCase conversion, so JSON keys must match the DTO property spelling. Values typed as object,
// including the values of Dictionary<string, object>, are written by their runtime type, so that
// type needs its own entry here too. A new DTO, or a new List<T> or ListResponse<T> wrapping an
// existing one, must be added as a separate attribute before it can be serialized through this
// context.
[JsonSourceGenerationOptions(PropertyNamingPolicy=JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(ActivateCouponCodeRetriveResponceDto))]
[JsonSerializable(typeof(SaveRequest<UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(SaveResponse))]
[JsonSerializable(typeof(EvtaBexDto))]
[JsonSerializable(typeof(List<EvtaBexDto>))]
[JsonSerializable(typeof(ListResponse<EvtaBexDto>))]
[JsonSerializable(typeof(EvtaBexJsonDto))]
[JsonSerializable(typeof(List<EvtaBexJsonDto>))]
[JsonSerializable(typeof(ActivationRetriveDto))]
[JsonSerializable(typeof(EqualityfilterforActivation))]
[JsonSerializable(typeof(ActivationListDto))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(Activation))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(RioModuleDto))]
[JsonSerializable(typeof(List<RioModuleDto>))]
[JsonSerializable(typeof(RioContentDto))]
[JsonSerializable(typeof(List<RioContentDto>))]
[JsonSerializable(typeof(SerialKeyActivationDto))]
[JsonSerializable(typeof(ActivateCouponCodeDto))]
[JsonSerializable(typeof(SerialKeyActivationResponseDto))]
[JsonSerializable(typeof(EqualityFilter))]
[JsonSerializable(typeof(Vod))]
[JsonSerializable(typeof(Entiti))]
[JsonSerializable(typeof(UserInactiveLogResponseDto))]
[JsonSerializable(typeof(UpdateProfileRequestDto))]
[JsonSerializable(typeof(UpdateProfileResponseDto))]
[JsonSerializable(typeof(UnblockRequest))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(SerialkeyRegisterRequest))]
[JsonSerializable(typeof(GotoexamRequestDto))]
[JsonSerializable(typeof(List<ExamAttemptListDto>))]
[JsonSerializable(typeof(ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponse))]
[JsonSerializable(typeof(List<Analytics21>))]
[JsonSerializable(typeof(List<AnalyticsDetails21>))]
[JsonSerializable(typeof(List<AnalyticsLog21>))]
[JsonSerializable(typeof(Analytics21))]
[JsonSerializable(typeof(AnalyticsDetails21))]
[JsonSerializable(typeof(AnalyticsLog21))]
[JsonSerializable(typeof(DailyProductConsumption))]
[JsonSerializable(typeof(AnalyticsLogforweek21))]
[JsonSerializable(typeof(SerialkeyRegisterDto))]
[JsonSerializable(typeof(SerialkeyDeregisterDto))]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(SignInRequestDto))]
[JsonSerializable(typeof(SignInResponseDto))]
[JsonSerializable(typeof(RefreshRequestDto))]
[JsonSerializable(typeof(SignUpRequestDto))]
[JsonSerializable(typeof(EditUserDto))]
[JsonSerializable(typeof(SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(ConfirmEmailRequestDto))]
[JsonSerializable(typeof(SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(ResetPasswordRequestDto))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
[JsonSerializable(typeof(SignUpRequest))]
[JsonSerializable(typeof(RetrieveResponse<UserDto>))]
[JsonSerializable(typeof(ServiceRequest))]
[JsonSerializable(typeof(ServiceResponse))]
[JsonSerializable(typeof(RestErrorInfo))]
[JsonSerializable(typeof(AuthErrorInfo))]
[JsonSerializable(typeof(TokenResponseDto))]
[JsonSerializable(typeof(SubmitOtpRequestDto))]
[JsonSerializable(typeof(SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(ServerDateTime))]
public partial class AppJsonContext : JsonSerializerContext
{
}
