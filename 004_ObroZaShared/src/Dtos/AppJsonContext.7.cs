using System.Collections.Generic;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

// Source-generated System.Text.Json context: serialization metadata is produced at build time only
// for the types listed below, so any DTO sent to or read from the server must be registered here
// or calls through this context will fail for that type. Each closed generic needs its own entry;
// registering EvtaBexDto does not cover List<EvtaBexDto> or ListResponse<EvtaBexDto>,
// which is why lists and wrappers appear separately. JsonKnownNamingPolicy.Unspecified applies no
// naming policy, so JSON property names match the C# property names exactly as written, for
// example a property named Email is written as "Email", not "email". Renaming a DTO property
// therefore changes its wire name. The Dictionary<string, object> and object entries let loosely
// typed payloads round-trip, and the Serenity request and response types are listed so their
// envelopes share these same options.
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
[JsonSerializable(typeof(ListResponse<RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(Identity.ResetPasswordDto))]

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
public partial class AppJsonContext : JsonSerializerContext
{
}
