using ObroZa.Shared.Dtos.Identity;
using ObroZa.Shared.Dtos.PushNotification;
using ObroZa.Shared.Exceptions;

using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

// The source generator emits serialization metadata only for the types listed below, so a new DTO
// must get its own attribute here before it is passed through this context. Each closed generic
// counts as a separate type: registering EvtaBexDto does not cover List<EvtaBexDto> or
// ListResponse<EvtaBexDto>, which is why those appear as their own entries. The Unspecified
// naming policy writes property names exactly as declared in C#, with no camel-casing, so renaming
// a DTO property changes its JSON name and must match what the server sends and expects. Values
// typed as object, including the values of Dictionary<string, object>, are handled by their
// runtime type, so that concrete type also needs an entry here or serialization through this
// context fails. The class has to stay partial, because the generator supplies the rest of its
// members.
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
[JsonSerializable(typeof(Identity.SignUpRequest))]
[JsonSerializable(typeof(Serenity.Services.ServiceRequest))]
[JsonSerializable(typeof(Serenity.Services.ServiceResponse))]
[JsonSerializable(typeof(Serenity.Services.RetrieveResponse<UserDto>))]
[JsonSerializable(typeof(AuthErrorInfo))]
[JsonSerializable(typeof(TokenResponseDto))]
[JsonSerializable(typeof(SubmitOtpRequestDto))]
[JsonSerializable(typeof(SubmitOtpResponseDto))]
[JsonSerializable(typeof(CourseCompletion))]
[JsonSerializable(typeof(Entity))]
[JsonSerializable(typeof(Activation))]
[JsonSerializable(typeof(object))]
[JsonSerializable(typeof(ServerDateTime))]
[JsonSerializable(typeof(Serenity.Services.SaveRequest<UserInactiveLogRequestDto>))]
[JsonSerializable(typeof(Serenity.Services.SaveResponse))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<EvtaBexDto>))]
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
[JsonSerializable(typeof(DeviceInstallationDto))]
[JsonSerializable(typeof(Serenity.Services.ListRequest))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<Notifications.RioNotification>))]
[JsonSerializable(typeof(Serenity.Services.ListResponse<MinSupportVersion>))]
[JsonSerializable(typeof(Identity.ForgotPasswordDto))]
[JsonSerializable(typeof(Identity.ResetPasswordDto))]
public partial class AppJsonContext : JsonSerializerContext
{
   
}
