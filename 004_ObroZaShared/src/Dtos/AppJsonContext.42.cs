using System.Collections.Generic;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

// Source-generated JSON context: only the types listed below get generated metadata, so
// serializing any other shape through this context fails at runtime rather than falling back to
// reflection. A new DTO, or a new closed generic such as List<T> or ListResponse<T> of an existing
// DTO, needs its own attribute here. Each generic instantiation is registered separately:
// registering EvtaBexDto does not cover List<EvtaBexDto>, which is why both appear. The
// typeof(object) and Dictionary<string, object> entries let untyped values be written, but only
// when the runtime type inside them is itself listed. Unspecified naming policy keeps C# property
// names as they are, so the wire names match the DTO member names exactly unless a property
// carries its own JsonPropertyName; switching to camel case would rename every field exchanged
// with the server.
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
[JsonSerializable(typeof(UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(EntityUsageResponse))]
[JsonSerializable(typeof(Entiti))]
[JsonSerializable(typeof(EqualityFilter))]
[JsonSerializable(typeof(Vod))]
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]

[JsonSerializable(typeof(ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]

[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
