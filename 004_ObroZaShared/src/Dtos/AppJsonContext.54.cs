/*
 * Declares a System.Text.Json source-generated serializer context that covers the app's request,
 * response and content DTOs. Each JsonSerializable attribute makes the source generator emit
 * serialization metadata for that type at build time, so these types can be read and written
 * without runtime reflection. The class body is empty on purpose: the generator supplies the rest
 * of this partial class. Callers pass the context, or one of its generated type-info properties,
 * to JsonSerializer. A root type that is neither listed nor reachable from a listed type's members
 * has no metadata here, so serializing it through this context fails.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Notifications;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;


// Unspecified naming means JSON property names match the C# property names exactly, with no
// camelCase conversion, unless a type sets its own names with attributes. List<T> and generic
// wrappers such as ListResponse<T> and SaveRequest<T> are registered as their own closed types, so
// each needs its own entry when it is the root value being serialized. The object and
// Dictionary<string, object> entries let loosely typed payloads pass through this context, but an
// object value whose runtime type has no metadata here still cannot be serialized.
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
[JsonSerializable(typeof(List<DrateTo.ExamAttemptListDto>))]
[JsonSerializable(typeof(DrateTo.GotoexamRequestDto))]
[JsonSerializable(typeof(DrateTo.ExamAttemptQuestionsDto))]
[JsonSerializable(typeof(List<DrateTo.ExamAttemptQuestionsDto>))]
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
[JsonSerializable(typeof(PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]

public partial class AppJsonContext : JsonSerializerContext {
}
