using Serenity.Services;
using System.Text.Json.Serialization;
namespace ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Exceptions;

// Only the types listed here get generated serialization metadata, so any new request or response
// type must be added here before it goes through this context; a type left out fails at runtime,
// not at compile time. Each closed generic must be listed on its own: registering RioModuleDto
// does not cover List<RioModuleDto>, and ListResponse<EvtaBexDto> does not cover
// ListResponse<UserDto>. Values typed as object, including those inside Dictionary<string,
// object>, only serialize if their runtime type is also listed. The Unspecified naming policy
// applies no renaming, so JSON property names match the C# property names exactly, e.g. "UserId"
// stays "UserId" and is not turned into "userId"; renaming a property therefore changes the wire
// format the server sees.
[JsonSourceGenerationOptions(
         PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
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
[JsonSerializable(typeof(List<EvtaBexJsonDto>))]
[JsonSerializable(typeof(EvtaBexJsonDto))]
[JsonSerializable(typeof(List<RioModuleDto>))]
[JsonSerializable(typeof(RioModuleDto))]
[JsonSerializable(typeof(List<RioContentDto>))]
[JsonSerializable(typeof(RioContentDto))]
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
[JsonSerializable(typeof(List<Dtos.DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(Dtos.DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(Dtos.DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<Dtos.DrateTo.ExamAttemptQuestionsDto>))]

[JsonSerializable(typeof(SignUpRequest))]
[JsonSerializable(typeof(ServiceRequest))]
[JsonSerializable(typeof(ServiceResponse))]
[JsonSerializable(typeof(RetrieveResponse<UserDto>))]
[JsonSerializable(typeof(AuthErrorInfo))]
[JsonSerializable(typeof(TokenResponseDto))]
[JsonSerializable(typeof(SubmitOtpRequestDto))]
[JsonSerializable(typeof(SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(ServerDateTime))]
[JsonSerializable(typeof(SaveRequest<UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(SaveResponse))]
[JsonSerializable(typeof(ListResponse<EvtaBexDto>))]
[JsonSerializable(typeof(EqualityfilterforActivation))]
[JsonSerializable(typeof(ActivationListDto))]
[JsonSerializable(typeof(UserInactiveLogResponseDto))]
[JsonSerializable(typeof(UpdateProfileRequestDto))]
[JsonSerializable(typeof(UpdateProfileResponseDto))]
[JsonSerializable(typeof(UnblockRequest))]
[JsonSerializable(typeof(SerialkeyRegisterRequest))]
[JsonSerializable(typeof(Dtos.Content.UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(Dtos.Content.UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(Dtos.Content.EntityUsageResponse))]
[JsonSerializable(typeof(Dtos.Content.Entiti))]
[JsonSerializable(typeof(Dtos.Content.EqualityFilter))]
[JsonSerializable(typeof(Dtos.Content.Vod))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]

[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]

public partial class AppJsonContext : JsonSerializerContext
{
}
