/*
 * Declares a System.Text.Json source-generation context. At compile time the generator emits
 * serialization metadata for each type listed in the attributes, so these DTOs and service
 * envelopes can be converted to and from JSON through the context without runtime reflection. The
 * class is partial because the generator writes its members, including a static Default instance
 * and one typed JsonTypeInfo property per registered type. Callers can hand either of these to
 * JsonSerializer.
 */
using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Exceptions;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Serenity;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

// With an Unspecified naming policy, no renaming is applied: JSON names match the C# property
// names exactly, unless a property carries its own JsonPropertyName attribute. Each closed generic
// type, such as List<EvtaBexDto> or ListResponse<MinSupportVersion>, has to be listed on its own.
// Registering EvtaBexDto does not cover a list of it. A type missing here has no metadata, so
// serializing it through this context fails. The object and Dictionary<string, object> entries let
// values typed as object pass through, but their runtime types still need entries of their own.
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
[JsonSerializable(typeof(ObroZa.Shared.Dtos.PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<ObroZa.Shared.Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(ForgotPasswordDto))]
[JsonSerializable(typeof(ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
