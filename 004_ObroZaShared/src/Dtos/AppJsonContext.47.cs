using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using Serenity.Services;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

// Source-generated serializer context: the JSON generator fills in this partial class with
// metadata for each type listed below. Each closed generic form has to be listed on its own. For
// example, registering EvtaBexDto does not cover List<EvtaBexDto> or
// ListResponse<EvtaBexDto>, so every list and response wrapper appears separately. A type that
// is not listed has no metadata here, so serializing it through AppJsonContext fails at run time.
// Adding a DTO to the exchange with the server therefore means adding a line here as well. Types
// reached only as values typed object or Dictionary<string, object> are resolved by their runtime
// type, so they need their own entry too. The naming policy Unspecified leaves JSON property names
// exactly as the C# property names, unless a property carries JsonPropertyName. Switching the
// policy to camel case would rename every property on the wire for all of these types at once.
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
