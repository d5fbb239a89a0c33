using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Notifications;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Exceptions;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

// Source-generated serialization context: only the types listed below get compile-time metadata,
// so any type passed to a serializer call through this context must appear here, including closed
// generics and list forms, which each need their own entry (List<EvtaBexDto> is separate
// from EvtaBexDto). A type missing from the list fails at runtime when used through this
// context, not at build time. PropertyNamingPolicy Unspecified applies no naming policy, so
// property names are written exactly as declared in C#, in PascalCase, and renaming a property
// changes the JSON name both sides must agree on. The object and Dictionary<string, object>
// entries give contracts for loosely typed payloads; their values are resolved at runtime only
// against types this context knows. Generic Serenity envelopes such as RetrieveResponse,
// SaveRequest and ListResponse are registered per element type, so a new element type needs a new
// closed entry.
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
[JsonSerializable(typeof(WelsatroModuleDto))]
[JsonSerializable(typeof(List<WelsatroModuleDto>))]
[JsonSerializable(typeof(WelsatroContentDto))]
[JsonSerializable(typeof(List<WelsatroContentDto>))]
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
[JsonSerializable(typeof(ListResponse<WelsatroNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]


public partial class AppJsonContext : JsonSerializerContext
{
}
