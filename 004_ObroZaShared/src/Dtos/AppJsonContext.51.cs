/*
 * Supplies build-time System.Text.Json serialization metadata for the shared DTOs, the Serenity
 * request and response wrappers, and the collections of them that are sent or received as JSON.
 * The source generator emits metadata for each type named in a JsonSerializable attribute. A
 * caller passes this context, or one of its generated type-info properties, to JsonSerializer, so
 * reflection is not needed at runtime. A type that is not listed, or only reachable through a
 * closed generic not listed here, gets no metadata from this context. That is why List<T> forms
 * and each closed ListResponse, RetrieveResponse or SaveRequest are registered as their own
 * entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Serenity.Services;

namespace ObroZa.Shared.Dtos;

// With the naming policy left Unspecified, property names are written exactly as declared, so a
// property UserName is written as "UserName" rather than "userName", unless a JsonPropertyName
// attribute on the DTO overrides it. The object and Dictionary<string, object> entries let
// object-typed values take part. When such a value is serialized, its runtime type must also
// appear in this list for the context to handle it. The class is partial because the generator
// writes its body.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.Unspecified)]
[JsonSerializable(typeof(Dictionary<string, object>))]
[JsonSerializable(typeof(Identity.UserDto))]
[JsonSerializable(typeof(Identity.SignInRequestDto))]
[JsonSerializable(typeof(Identity.SignInResponseDto))]
[JsonSerializable(typeof(Identity.RefreshRequestDto))]
[JsonSerializable(typeof(Identity.SignUpRequestDto))]
[JsonSerializable(typeof(Identity.EditUserDto))]
[JsonSerializable(typeof(Exceptions.RestErrorInfo))]
[JsonSerializable(typeof(Identity.SendConfirmationEmailRequestDto))]
[JsonSerializable(typeof(Identity.ConfirmEmailRequestDto))]
[JsonSerializable(typeof(Identity.SendResetPasswordEmailRequestDto))]
[JsonSerializable(typeof(Identity.ResetPasswordRequestDto))]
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
[JsonSerializable(typeof(Identity.SignUpRequest))]
[JsonSerializable(typeof(ServiceRequest))]
[JsonSerializable(typeof(ServiceResponse))]
[JsonSerializable(typeof(RetrieveResponse<Identity.UserDto>))]
[JsonSerializable(typeof(Exceptions.AuthErrorInfo))]
[JsonSerializable(typeof(Identity.TokenResponseDto))]
[JsonSerializable(typeof(Identity.SubmitOtpRequestDto))]
[JsonSerializable(typeof(Identity.SubmitOtpResponseDto))]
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
[JsonSerializable(typeof(Content.UserWiseDailyContentUsageRequestDto))]
[JsonSerializable(typeof(Content.UserWiseDailyContentUsageResponseDto))]
[JsonSerializable(typeof(Content.EntityUsageResponse))]
[JsonSerializable(typeof(Content.Entiti))]
[JsonSerializable(typeof(Content.EqualityFilter))]
[JsonSerializable(typeof(Content.Vod))]
[JsonSerializable(typeof(PushNotification.DeviceInstallationDto))]
[JsonSerializable(typeof(ListRequest))]
[JsonSerializable(typeof(ListResponse<Dtos.Notifications.RioNotification>))]
[JsonSerializable(typeof(ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(Identity.ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
}
