#pragma warning disable CS8618

namespace ObroZa.Shared.Dtos;

using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Dtos.PushNotification;
using Serenity.Services;

// Source-generated serialization context: only the types listed here (and the types they reach
// through their properties) can be serialized through it, so a new request or response shape needs
// its own attribute before it is sent. Each closed generic counts as a separate type, which is why
// List<EvtaBexDto> and ListResponse<EvtaBexDto> are listed apart from EvtaBexDto; adding
// ListResponse<RioModuleDto>, for example, would need one more line. The naming policy is left
// unspecified, so property names go to JSON exactly as declared in C#, with no camel-casing, and
// renaming a property changes the wire name. Values typed as object or held in Dictionary<string,
// object> are written by their runtime type, which must also be listed here. The class must stay
// partial because the generator emits the rest of it.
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
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<ObroZa.Shared.Dtos.DrateTo.ExamAttemptQuestionsDto>))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Identity.SignUpRequest))]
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
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EntityUsageResponse))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Entiti))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.EqualityFilter))]
[JsonSerializable(typeof(ObroZa.Shared.Dtos.Content.Vod))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
